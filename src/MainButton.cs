using UnityEngine;

public class MainButton : MonoBehaviour
{
    public MainText BGMain;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Zeroing the actions lets MainText.Update roll over to the next day on its next frame.
    /// </summary>
    public void Skip_Day()
    {
        BGMain.ActionCount = 0;
    }
}

using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {

            // A true result means the plugin handled this back press, so the app does not quit.
            if (StartApp.StartAppWrapper.onBackPressed(gameObject.name))
            {
                return;
            }

            exit();

        }

    }

    void exit()
    {
        //exit the application 
        Application.Quit();
    }
}

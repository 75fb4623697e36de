using UnityEngine;

public class ScreenShot : MonoBehaviour
{
    public string folder = "ScreenshotFolder";
    public int frameRate = 25;
    private string realFolder = "";

    void Start()
    {
        // Set the playback framerate (real time will not relate to game time after this).
        Time.captureFramerate = frameRate;

        // Pick a folder name that does not exist yet
        realFolder = folder;
        int count = 1;
        // Appends 1, 2, ... until a free name is found, e.g. ScreenshotFolder, then
        // ScreenshotFolder1, then ScreenshotFolder2.
        while (System.IO.Directory.Exists(realFolder))
        {
            realFolder = folder + count;
            count++;
        }

        // Create the folder
        System.IO.Directory.CreateDirectory(realFolder);

    }

    /// <summary>
    /// Saves one image per frame. With captureFramerate at 25, each frame advances game time by
    /// 1/25 second.
    /// </summary>
    void Update()
    {
        // Append filename to folder name (format is '0005 shot.png"')
		string name = string.Format("{0}/{1:D04} shot.png", realFolder, Time.frameCount );

		// Capture the screenshot to the specified file.
		Application.CaptureScreenshot(name);
    }
}

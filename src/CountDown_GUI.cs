/*
 * Shows a four-step countdown overlay: during each one-second window after the level loads, one of
 * four textures is drawn near screen centre, and that step's counter enlarges it on every OnGUI
 * call.
 */
using UnityEngine;

public class CountDown_GUI : MonoBehaviour
{
    /// <summary>
    /// Each draw of its step adds 4 to the counter, so growth follows how often OnGUI runs, not
    /// elapsed time.
    /// </summary>
    public int oneI;
    public int secondI;
    public int thirdI;
    public int goI;

    public Texture signalTexture1;
    public Texture signalTexture2;
    public Texture signalTexture3;
    public Texture signalTexture4;

    /// <summary>
    /// Seconds added to every window bound, delaying the whole countdown.
    /// </summary>
    public int animationInReplay;

    public void OnGUI()
    {
        // Strict bounds draw nothing at exact whole seconds, or outside 1 to 5 seconds after the
        // offset.
        if (Time.timeSinceLevelLoad > 1 + animationInReplay && Time.timeSinceLevelLoad < 2 + animationInReplay)
        {
            // With oneI at 0, x and y subtract 0, width adds 2, height adds 3, and oneI ends at 4.
            GUI.DrawTexture(new Rect(Screen.width * 0.45f - oneI++ / 2, Screen.height * 0.4f - oneI++ / 2, Screen.width * 0.1f + oneI++, Screen.height * 0.1f + oneI++), signalTexture1);
        }
        else if (Time.timeSinceLevelLoad > 2 + animationInReplay && Time.timeSinceLevelLoad < 3 + animationInReplay)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.45f - secondI++ / 2, Screen.height * 0.4f - secondI++ / 2, Screen.width * 0.1f + secondI++, Screen.height * 0.1f + secondI++), signalTexture2);
        }
        else if (Time.timeSinceLevelLoad > 3 + animationInReplay && Time.timeSinceLevelLoad < 4 + animationInReplay)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.45f - thirdI++ / 2, Screen.height * 0.4f - thirdI++ / 2, Screen.width * 0.1f + thirdI++, Screen.height * 0.1f + thirdI++), signalTexture3);
        }
        else if (Time.timeSinceLevelLoad > 4 + animationInReplay && Time.timeSinceLevelLoad < 5 + animationInReplay)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.45f - goI++ / 2, Screen.height * 0.4f - goI++ / 2, Screen.width * 0.1f + goI++, Screen.height * 0.1f + goI++), signalTexture4);
        }
    }
}

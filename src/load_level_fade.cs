/*
 * Draws a full-screen texture over the GUI whose opacity moves toward clear or opaque at fadeSpeed
 * per second, starting fully opaque and fading in. The coroutine fadeOut reverses the direction
 * and then loads the scene numbered by the shared static levelToLoad. If instantLoadLevel is set,
 * Start jumps straight to instantLoadLevelNumber instead.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class load_level_fade : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3F;
    public bool instantLoadLevel;
    public int instantLoadLevelNumber;
    public bool delayFadeOut;
    public float delayFadeTime;
    public float loadLevelInSeconds;
    /// <summary>
    /// A negative GUI depth draws this texture on top of other OnGUI content.
    /// </summary>
    int drawDepth = -1000;
    float alpha = 1.0F;
    int fadeDir = -1;
    [NonSerialized]
    public static int levelToLoad = 1;
    public virtual void OnGUI()
    {
        // With fadeSpeed 0.3, fading fully from 1 to 0 takes about 3.3 seconds; clamping keeps
        // alpha between 0 and 1.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color guiColor = UnityEngine.GUI.color;
        guiColor.a = alpha;
        UnityEngine.GUI.color = guiColor;
        UnityEngine.GUI.depth = drawDepth;
        UnityEngine.GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    public virtual void fadeIn()
    {
        fadeDir = -1;
    }
    /// <summary>
    /// This must be started as a coroutine; the delayed branch waits delayFadeTime before
    /// darkening, and both branches wait loadLevelInSeconds before loading.
    /// </summary>
    public virtual IEnumerator fadeOut()
    {
        if (!delayFadeOut)
        {
            fadeDir = 1;
            yield return new WaitForSeconds(loadLevelInSeconds);
            Application.LoadLevel(levelToLoad);
        }
        if (delayFadeOut)
        {
            yield return new WaitForSeconds(delayFadeTime);
            fadeDir = 1;
            yield return new WaitForSeconds(loadLevelInSeconds);
            Application.LoadLevel(levelToLoad);
        }
    }
    public virtual void Start()
    {
        alpha = 1;
        fadeIn();
        if (instantLoadLevel)
        {
            Application.LoadLevel(instantLoadLevelNumber);
        }
    }
}

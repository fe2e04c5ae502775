/*
 * Draws an immediate-mode menu every OnGUI call: a title, a store-page button, two language
 * buttons, and then whichever panels the flags mainmenu, optionsmenu, Audiob and Videob select.
 * Buttons only set or clear these flags, and each sub-panel block clears the flag of the panel it
 * replaces, so the panel on screen changes by the next frame. New Game and Continue load the same
 * scene and differ only in the "newgame" PlayerPrefs value. ChangeLanguage overwrites the label
 * strings that OnGUI reads.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

    [Serializable, ExecuteInEditMode]
    public class MainMenu : MonoBehaviour {

    /// <summary>
    /// Read once in Start to choose whether the main panel or the options panel shows first.
    /// </summary>
    public bool ismainmenu = true;
    /// <summary>
    /// These codes are passed unchanged to ChangeLanguage, which only recognises "eng" and "rus".
    /// </summary>
    public string firstlang="eng";
    public Texture2D firstlangtexture;
    public string secondlang="rus";
    public Texture2D secondlangtexture;
    public string newgamelevelname;


    /// <summary>
    /// Initial labels, drawn until a language button is pressed. The title set here differs from
    /// the one ChangeLanguage("eng") writes.
    /// </summary>
    string newgame = "New Game";
    string continuetxt = "Continue";
    string options = "Options";
    string exit = "Exit";
    string Audio = "Audio";
    bool Audiob;
    string volume = "Volume";
    string video = "Video";
    bool Videob;
    string quality = "Quality";
    string back = "Back";
    string fpskit = "AR Zombie Shooter Survival";
    string saythanx = "Say thank you, click here :)";
    string sub = "SUBSCRIBE";

    bool btnpressed;
    bool mainmenu;
    bool optionsmenu;

    // Use this for initialization
    void Start()
    {
        if (ismainmenu)
            mainmenu = true;
        else
            optionsmenu = true;
    }



    public GUIStyle Buttonz;
    public GUIStyle Buttonzs;
    public GUISkin Slider;
    public GUIStyle Textz;

    void OnGUI()
    {

      
            // Read every frame, so index i in the video panel's loop is the quality level that
            // SetQualityLevel receives.
            String[] resNames = QualitySettings.names;

        // Horizontal centering: (Screen.width - 300) / 2 on a 1920-wide screen gives x = 810.
        GUI.Label(new Rect(((Screen.width - 300) / 2), 10, 300, 100), fpskit, Textz);

        // The address is built from the running app's identifier, so each build opens its own
        // store page.
        if (GUI.Button(new Rect(1, Screen.height - 80, 300, 75), saythanx, Buttonzs))
         Application.OpenURL("https://play.google.com/store/apps/details?id="+Application.identifier);

        if (GUI.Button(new Rect(1, 1, 50, 50), firstlangtexture))
            ChangeLanguage(firstlang);

        if (GUI.Button(new Rect(1, 51, 50, 50), secondlangtexture))
            ChangeLanguage(secondlang);

        if (mainmenu)
        {
       


     

            // The four 100-high rows start at (H-320)/2, (H-150)/2, (H+20)/2 and (H+190)/2, which
            // is 85 px apart. For H = 1080 that is y = 380, 465, 550 and 635.
            if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height - 320) / 2, 500, 100), newgame, Buttonz))
            {
                // 0 here and 1 in Continue is the only thing that tells the loaded scene which
                // button was used.
                PlayerPrefs.SetInt("newgame", 0);
                UnityEngine.SceneManagement.SceneManager.LoadScene(newgamelevelname);
            }




            if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height - 150) / 2, 500, 100), continuetxt, Buttonz))
            {
                PlayerPrefs.SetInt("newgame", 1);
                UnityEngine.SceneManagement.SceneManager.LoadScene(newgamelevelname);
            }

            if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 20) / 2, 500, 100), options, Buttonz))
                optionsmenu = true;

            if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 190) / 2, 500, 100), exit, Buttonz))
                Application.Quit();
          
        }

        if (optionsmenu)
        {
            // Runs every frame while optionsmenu is set, so the main menu stays hidden until Back sets
            // mainmenu again. Pressing Options shows this panel in that same frame, because this
            // check comes after the main menu block.
            mainmenu = false;

            if (GUI.Button(new Rect(((Screen.width - 200) / 2), (Screen.height - 150) / 2, 200, 50), Audio, Buttonz))
                Audiob = true;

            if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height - 49) / 2, 200, 50), video, Buttonz))
                Videob = true;

            if (GUI.Button(new Rect((Screen.width - 200) / 2, Screen.height-51 , 200, 50), back, Buttonz))
            {
                optionsmenu = false;
                mainmenu = true;
            }

        }

        // Audio is pressed inside the options block, and this block comes after it, so the slider
        // appears in that same frame. Clearing optionsmenu hides the options buttons from the next
        // frame on.
        if (Audiob)
        {
            optionsmenu = false;

            GUI.Label(new Rect(((Screen.width - 300) / 2), (Screen.height - 200) / 2, 300, 100), volume, Textz);
            GUI.skin = Slider;
            // The slider is bound to the global listener volume within the range 0 to 1, so the
            // change takes effect immediately for every audio source.
            AudioListener.volume = GUI.HorizontalSlider(new Rect((Screen.width - 500) / 2, (Screen.height) / 2, 500, 100), AudioListener.volume, 0, 1);
            // Restoring optionsmenu after the options block has already run shows that panel on
            // the next frame.
            if (GUI.Button(new Rect((Screen.width - 200) / 2, Screen.height - 51, 200, 50), back, Buttonz))
            {
                Audiob = false;
                optionsmenu = true;
            }


        }

        if (Videob)
        {
 

            optionsmenu = false;

            GUI.Label(new Rect(((Screen.width - 300) / 2), (Screen.height - 400) / 2, 300, 100), quality, Textz);

            




            // The area and vertical group are opened and closed in matching pairs. GUILayout
            // requires this balance, and without it the layout fails.
            GUILayout.BeginArea(new Rect(((Screen.width - 200) / 2), (Screen.height - 200) / 2, 200, 350));
            
                GUILayout.BeginVertical();


                for (int i = 0; i < resNames.Length; i++)
                    if (GUILayout.Button(resNames[i], Buttonz, GUILayout.Height(50)))
                        QualitySettings.SetQualityLevel(i, true);
                        
                        
                        
                        
                        
                
                
                GUILayout.EndVertical();
                
                
                
            GUILayout.EndArea();
            
            
            
            
            
            
            
            
            if (GUI.Button(new Rect((Screen.width - 200) / 2, Screen.height - 51, 200, 50), back, Buttonz)) {
                Videob = false;
                optionsmenu = true;
            }
        }
    }


    /// <summary>
    /// The comparison is exact. Any other code, null included, matches neither branch and leaves
    /// every label as it was.
    /// </summary>
    public virtual void ChangeLanguage(String lang)
    {
        if (lang == "eng")
        {
            newgame = "New Game";
            options = "Options";
            continuetxt = "Continue";
            exit = "Exit";
            Audio = "Audio";
            volume = "Volume";
            video = "Video";
            quality = "Quality";
            back = "Back";
            fpskit = "FPS Kit Mobile";
            saythanx = "Say thanx, click here";
            sub = "SUBSCRIBE on youtube";

        }

        if (lang == "rus")
        {
            newgame = "Новая игра";
            options = "Опции";
            continuetxt = "продолжать";
            exit = "Выход";
            Audio = "Аудио";
            volume = "Громкость";
            video = "Видео";
            quality = "Качество";
            back = "Назад";
            fpskit = "Мобильный комплект шутера";
            saythanx = "Скажи спасибо, нажми сюда";
            sub = "ПОДПИСАТЬСЯ на youtube";
        }

        
    }
}

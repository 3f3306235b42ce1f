/*
 * Loads a tab-separated language table from the Resources text asset MultiLanguage_train and
 * serves its strings through the static langObj, which survives scene loads. ExecuteText reads the
 * first row as language names and each later row as a key followed by one cell per language. From
 * that it builds AllAttributes for the chosen language and AllAttributesEnglish for English. The
 * choice comes from the saved selectedLanguage pref, or the device language on first run, and
 * falls back to English when the table has no such column. setLanguage raises languageSetupEvent
 * after each rebuild.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;
using System.Diagnostics;
using System.Net;
using System.ComponentModel;
using System.Threading;
using Debug = UnityEngine.Debug;

public class languageSetup : MonoBehaviour
{
    private Thread thread;
    private static Stopwatch sw;
    [HideInInspector] public string[] AllDataInRows;
    private bool isXmlDownloaded = false;
    public const string DOWNLOAD_XML_URL = "http://xmltimuz.s3.amazonaws.com/languageDoc.xml";
    internal static System.Xml.XmlDocument xmlLangDoc = null;
    public XmlNode selectedLanguage = null;
    public static languageSetup langObj;
    public string localLanguage;
    public int selectedLanguageIndex;
    /// <summary>
    /// Key-to-text maps for the selected language and for English; both stay null until ExecuteText
    /// has run.
    /// </summary>
    public static Dictionary<string, string> AllAttributes, AllAttributesEnglish;
    string returnedTxt;
    public string resLoadPath;
    public List<string> languagesList;
    public Font[] LanguageFonts;
    public Font buttonsFont;

    public static event languageSetup.langSetup languageSetupEvent;

    public delegate void langSetup();
    static System.Net.WebClient webClient = new System.Net.WebClient();

    /// <summary>
    /// 0-based position of the selected language in languagesList; its table column is one more.
    /// </summary>
    public static int CurrentlangIndex=0;

    public List<UnityEngine.GameObject> DisableThings;
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        langObj = this;
        webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
        resLoadPath = "english/";
        loadXmlData();
    }

    void Start()
    {
        Invoke("enableThings", 2);
    }

    void enableThings()
    {
        // DisableThings needs at least three entries; they are turned on two seconds after Start.
        DisableThings[0].gameObject.SetActive(true);
        DisableThings[1].gameObject.SetActive(true);
        DisableThings[2].gameObject.SetActive(true);
    }
    void Update()
    {
        // Completed only sets this flag, so the reload runs here in Update; clearing the flag
        // first gives one reload per flag.
        if (isXmlDownloaded)
        {
            isXmlDownloaded = false;
            loadXmlData();
        }
    }

    private void loadXmlData()
    {
        Debug.LogWarning("loadXmlData");
        readLocalData();
    }

    private void readLocalData()
    {
        Debug.LogWarning("language setup Reading xml from resources..");
        xmlLangDoc = new XmlDocument();
        TextAsset xmlFileTxt = (TextAsset)(Resources.Load("MultiLanguage_train"));
        ExecuteText(xmlFileTxt.text);
    }

    public void ReadXML()
    {
        Debug.LogWarning("Updating language XML.. Version number changed");
        loadXmlData();
    }

    public static void DownloadXML()
    {
        Debug.LogWarning("LanguageSetup Download started");
    }

    void Completed(object sender, AsyncCompletedEventArgs e)
    {
        sw.Reset();
        isXmlDownloaded = true;
        Debug.LogWarning("language xml Download Completed in callback");
        thread.Abort();
    }

    public void ExecuteText(string str)
    {
        // Rows split on newline; row 0 is the header, e.g. tab-separated key, English, Hindi gives
        // languagesList english and hindi, and every later row starts with its key.
        AllDataInRows = SplitText(str, '\n');

        string[] lang = SplitText(AllDataInRows[0], '\t');
        // Read before the list is rebuilt; this call also sets localLanguage and may save the
        // pref.
        string tempSetLang=SelectedLanguage();

        languagesList.Clear();
        for (int k = 1; k < lang.Length; k++)
        {
            languagesList.Add(lang[k].ToLower());
        }
        // A language with no column falls back to English, which is saved in its place.
        if (!languagesList.Contains(tempSetLang.ToLower()))
        {
            tempSetLang = "english";
            PlayerPrefs.SetString("selectedLanguage", tempSetLang);
        }
        setLanguage(tempSetLang);
        setEnglishLanguage("english");
    }

    string SelectedLanguage()
    {
        // On first run the device language, e.g. SystemLanguage.English as "english", becomes the
        // saved choice; later runs return the saved value instead.
        localLanguage = Application.systemLanguage.ToString().ToLower();
        Debug.LogError(localLanguage + " : lan");
        if (!PlayerPrefs.HasKey("selectedLanguage"))
        {
            PlayerPrefs.SetString("selectedLanguage", localLanguage);
        }
        else
        {

            localLanguage = PlayerPrefs.GetString("selectedLanguage", localLanguage);
        }

        return localLanguage;
    }

    private string[] SplitText(string info, char splitChar)
    {
        return info.Split(splitChar);
    }

    public void setEnglishLanguage(string localLang)
    {
        // Column 0 holds the keys, so language i in languagesList sits in column i + 1.
        index = -1;
        for (int i = 0; i < languagesList.Count; i++)
        {
            if (localLang.ToLower() == languagesList[i])
            {
                index = i + 1;
                break;
            }
        }
        if (index == -1)
        {
            UnityEngine.Debug.LogError("Language not found");
            return;
        }

        if (AllDataInRows.Length > 0)
            AllAttributesEnglish = new Dictionary<string, string>();
        // Dictionary.Add throws on a repeated key, and indexing throws when a row has too few
        // cells, so every row needs a unique key and a cell for each language.
        for (int i = 1; i < AllDataInRows.Length; i++)
        {
            string[] rowCells = SplitText(AllDataInRows[i], '\t');
            AllAttributesEnglish.Add(rowCells[0], rowCells[index]);
        }
    }
    /// <summary>
    /// Shared by both set methods; ExecuteText runs setLanguage and then setEnglishLanguage, so
    /// afterwards this holds the English column while selectedLanguageIndex keeps the chosen one.
    /// </summary>
    [HideInInspector] public int index;
    public void setLanguage(string localLang)
    {
        localLanguage = localLang.ToLower();
        index = -1;
        for (int i = 0; i < languagesList.Count; i++)
        {
            Debug.LogError(localLang.ToLower() + " aa : " + languagesList[i] + " = " + (localLang.ToLower() == languagesList[i]));
            // Example: with languagesList english and hindi, "Hindi" matches at i 1, giving
            // CurrentlangIndex 1 and column 2.
            if (localLang.ToLower() == languagesList[i])
            {
                index = i + 1;
                CurrentlangIndex = i;
                break;
            }
        }
        // An unknown name leaves the previous tables, selectedLanguageIndex and CurrentlangIndex
        // in place and raises no event.
        if (index == -1)
        {
            UnityEngine.Debug.LogError("Language not found");
            return;
        }
        selectedLanguageIndex = index;

        if (AllDataInRows.Length > 0)
            AllAttributes = new Dictionary<string, string>();
        for (int i = 1; i < AllDataInRows.Length; i++)
        {
            string[] rowCells = SplitText(AllDataInRows[i], '\t');
            AllAttributes.Add(rowCells[0], rowCells[index]);
        }
        // Raised only once AllAttributes is complete, so subscribers read text in the new
        // language.
        if(languageSetupEvent != null)
        {
            languageSetupEvent();
        }
    }

    string textFrmXml;
    public string getNsetText(string attributeValue)
    {
        // The key is lowercased before lookup, and each underscore in the result becomes a line
        // break, e.g. Tap_to_start becomes three lines; an empty result is returned as is.
        textFrmXml = getTxtFromXml (attributeValue.ToLower());
        if (!textFrmXml.Equals(string.Empty)) {
            string[] _splitxt = textFrmXml.Split ('_');
            textFrmXml = _splitxt [0];
            if (_splitxt.Length > 1) {
                for (int i = 1; i < _splitxt.Length; i++) {
                    textFrmXml = textFrmXml + "\n" + _splitxt [i];
                }
            }
        }
        return textFrmXml;
    }

    public string getTxtFromXml(string attributeValue)
    {
        returnedTxt = string.Empty;
        // Returns an empty string when the table is not built yet or the key is absent; no case
        // change happens here, so the key must match exactly.
        if (AllAttributes != null && AllAttributes.ContainsKey(attributeValue))
        {
            returnedTxt = AllAttributes[attributeValue];
            // Only language position 11 goes through ArabicFixer; in the MenuNew scene, every
            // successful lookup also calls CheckSingInTexture on the menu handler.
            if (CurrentlangIndex == 11)
            {
                Debug.Log("arabicc " + returnedTxt);
                returnedTxt = ArabicSupport.ArabicFixer.Fix(returnedTxt);
            }

            if (Application.loadedLevelName == "MenuNew")
            {
                MenuPageHandler.Instance.CheckSingInTexture();
            }
        }
        return returnedTxt;
    }
    #region"reverse funtion"
    public static string Reverse(string s)
    {
        // Reverses the UTF-16 characters, e.g. "abc" gives "cba".
        char[] charArray = s.ToCharArray();
        Array.Reverse(charArray);
        return new string(charArray);
    }
    #endregion
    public string getEnglishTxtFromXml(string attributeValue)
    {
        returnedTxt = string.Empty;
        // Expects setEnglishLanguage to have built AllAttributesEnglish first; keys are matched
        // exactly, and a miss gives an empty string.
        if (AllAttributesEnglish.ContainsKey(attributeValue))
        {
            returnedTxt = AllAttributesEnglish[attributeValue];
        }
        return returnedTxt;
    }
}

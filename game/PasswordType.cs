/*
 * Draws a text field and an Enter button in the middle of the screen, and turns each recognised
 * code into a one-time reward on the GameScript of the World object. Each code has its own
 * PlayerPrefs counter, which goes up every time that code is entered. The reward is granted only
 * when the counter becomes 1, so entering the same code again raises the count but gives nothing.
 * The static Instance is set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class PasswordType : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at the last PasswordType to awake.
    /// </summary>
    public static PasswordType Instance;
    /// <summary>
    /// Looked up by name on every OnGUI call, so it holds whatever object is named World at the
    /// moment of the press, or null if there is none.
    /// </summary>
    public GameObject go;
    /// <summary>
    /// Keeps the typed text between GUI calls. The initial text must be replaced before any code
    /// can match.
    /// </summary>
    public string stringToEdit = "Type here...";
    // Use this for initialization
    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
    }
    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event. GUI.Button returns
    /// true only for the event of the click itself, so each press is handled once.
    /// </summary>
    void OnGUI()
    {
        go = GameObject.Find("World");
        // Limit to alphanumeric and space or hyphen
        stringToEdit = GUI.TextField(new Rect(Screen.width / 2 - 190, Screen.height / 2, 380, 60), stringToEdit, 35);
        // The button sits directly under the field. On 1920×1080 it spans x 860 to 1060 and y 600
        // to 670.
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 60, 200, 70), "Enter"))
        {
            // These are independent ifs, not else-ifs. The text can equal at most one code, so at
            // most one branch runs for each press.
            if (stringToEdit == "<PROMO_CODE_1>")
            {
                // GetInt returns 0 for a missing key, so the first entry stores 1 and grants
                // AddCoin1. A second entry stores 2 and grants nothing.
                int code = PlayerPrefs.GetInt("promo_code1");
                code += 1;
                PlayerPrefs.SetInt("promo_code1", code);
                if (code == 1)
                {
                    // This reward call needs the World object to carry a GameScript component.
                    go.GetComponent<GameScript>().AddCoin1();
                }
            }
            // Codes come in pairs that give the same reward through different keys. The first and
            // second give AddCoin1, the third and fourth AddCoin2, the fifth and sixth AddCoin3,
            // then AddGem1, AddGem2 and AddGem3, then AddCombo1 to AddCombo3.
            if (stringToEdit == "<PROMO_CODE_2>")
            {
                // Key numbers do not follow code order; this second code counts under promo_code4.
                // Each code has its own key, so claiming one code of a pair leaves the other still
                // claimable.
                int code = PlayerPrefs.GetInt("promo_code4");
                code += 1;
                PlayerPrefs.SetInt("promo_code4", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCoin1();
                }
            }
            if (stringToEdit == "<PROMO_CODE_3>")
            {
                int code = PlayerPrefs.GetInt("promo_code2");
                code += 1;
                PlayerPrefs.SetInt("promo_code2", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCoin2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_4>")
            {
                int code = PlayerPrefs.GetInt("promo_code7");
                code += 1;
                PlayerPrefs.SetInt("promo_code7", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCoin2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_5>")
            {
                int code = PlayerPrefs.GetInt("promo_code3");
                code += 1;
                PlayerPrefs.SetInt("promo_code3", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCoin3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_6>")
            {
                int code = PlayerPrefs.GetInt("promo_code8");
                code += 1;
                PlayerPrefs.SetInt("promo_code8", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCoin3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_7>")
            {
                int code = PlayerPrefs.GetInt("promo_code5");
                code += 1;
                PlayerPrefs.SetInt("promo_code5", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem1();
                }
            }
            if (stringToEdit == "<PROMO_CODE_8>")
            {
                int code = PlayerPrefs.GetInt("promo_code6");
                code += 1;
                PlayerPrefs.SetInt("promo_code6", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem1();
                }
            }
            if (stringToEdit == "<PROMO_CODE_9>")
            {
                int code = PlayerPrefs.GetInt("promo_code9");
                code += 1;
                PlayerPrefs.SetInt("promo_code9", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_10>")
            {
                int code = PlayerPrefs.GetInt("promo_code10");
                code += 1;
                PlayerPrefs.SetInt("promo_code10", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_11>")
            {
                // The eleventh code uses promo_code19 and the nineteenth uses promo_code18. Each
                // key from promo_code1 to promo_code19 is used by exactly one code.
                int code = PlayerPrefs.GetInt("promo_code19");
                code += 1;
                PlayerPrefs.SetInt("promo_code19", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_12>")
            {
                int code = PlayerPrefs.GetInt("promo_code11");
                code += 1;
                PlayerPrefs.SetInt("promo_code11", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddGem3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_13>")
            {
                int code = PlayerPrefs.GetInt("promo_code12");
                code += 1;
                PlayerPrefs.SetInt("promo_code12", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo1();
                }
            }
            if (stringToEdit == "<PROMO_CODE_14>")
            {
                int code = PlayerPrefs.GetInt("promo_code13");
                code += 1;
                PlayerPrefs.SetInt("promo_code13", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo1();
                }
            }
            if (stringToEdit == "<PROMO_CODE_15>")
            {
                int code = PlayerPrefs.GetInt("promo_code14");
                code += 1;
                PlayerPrefs.SetInt("promo_code14", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_16>")
            {
                int code = PlayerPrefs.GetInt("promo_code15");
                code += 1;
                PlayerPrefs.SetInt("promo_code15", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo2();
                }
            }
            if (stringToEdit == "<PROMO_CODE_17>")
            {
                int code = PlayerPrefs.GetInt("promo_code16");
                code += 1;
                PlayerPrefs.SetInt("promo_code16", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_18>")
            {
                int code = PlayerPrefs.GetInt("promo_code17");
                code += 1;
                PlayerPrefs.SetInt("promo_code17", code);
                if (code == 1)
                {
                    go.GetComponent<GameScript>().AddCombo3();
                }
            }
            if (stringToEdit == "<PROMO_CODE_19>")
            {
                int code = PlayerPrefs.GetInt("promo_code18");
                code += 1;
                PlayerPrefs.SetInt("promo_code18", code);
                if (code == 1)
                {
                    // This is the only code that grants AddLVL100, and it has no pair.
                    go.GetComponent<GameScript>().AddLVL100();
                }
            }
        }
    }
}

/*
 * Runs a twelve-way character picker. Start binds each button to its PG handler and shows the
 * first character. Each handler checks a PlayerPrefs condition. If the condition holds, the
 * handler commits the choice by writing the static nSkin and showing only its own character. If it
 * fails, the handler opens one Info panel and leaves the current choice untouched. Update re-reads
 * the same conditions every frame and shows or hides the matching Bloccato overlay, so overlays
 * and handlers agree only while both test identical keys and values. ChangeSkin reads nSkin every
 * frame to pick a material, which is the only path from this picker to the rendered model.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeChar: MonoBehaviour
{
    /// <summary>
    /// Zero-based index of the chosen character: PGn stores n minus 1, so PG1 stores 0 and PG12
    /// stores 11. It is static so ChangeSkin can read it without a reference. Start resets it to 0
    /// each time this component starts, so an earlier choice does not carry into a fresh start.
    /// </summary>
    public static int nSkin;

    /// <summary>
    /// Bloccato needs at least 11 elements and Info at least 12, because Update indexes Bloccato[0]
    /// to Bloccato[10] and every handler writes Info[0] to Info[11]; shorter arrays throw
    /// IndexOutOfRangeException. For k from 0 to 10, Bloccato[k] and Info[k] both belong to button
    /// k+2: the overlay shows while that button is locked, and the panel opens when it is clicked
    /// while locked.
    /// </summary>
    public GameObject[] Bloccato, Info;

    /// <summary>
    /// charN is the preview object for button N. All twelve must be assigned, since Start and every
    /// successful handler call SetActive on each one. After any successful pick, exactly one of
    /// them is active.
    /// </summary>
    public GameObject char1, char2, char3, char4, char5, char6,

    char7, char8, char9, char10, char11, char12;

    /// <summary>
    /// Button N is bound to PGN in Start. An unassigned button throws at its AddListener call, so
    /// the nSkin reset and character setup later in Start never run.
    /// </summary>
    public Button btn1, btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10, btn11, btn12;

    private void Start()
    {
        // Button index and handler index always match here, and each handler's nSkin value is its
        // index minus one; reordering these lines would change which character a button selects.
        btn1.onClick.AddListener(PG1);
        btn2.onClick.AddListener(PG2);
        btn3.onClick.AddListener(PG3);
        btn4.onClick.AddListener(PG4);
        btn5.onClick.AddListener(PG5);
        btn6.onClick.AddListener(PG6);
        btn7.onClick.AddListener(PG7);
        btn8.onClick.AddListener(PG8);
        btn9.onClick.AddListener(PG9);
        btn10.onClick.AddListener(PG10);
        btn11.onClick.AddListener(PG11);
        btn12.onClick.AddListener(PG12);
        // This puts the picker in the same state as PG1: selection 0 with only char1 visible.
        // Unlike PG1, it leaves the Info panels in whatever state the scene gave them.
        nSkin = 0;
        char1.SetActive(true);
        char2.SetActive(false);
        char3.SetActive(false);
        char4.SetActive(false);
        char5.SetActive(false);
        char6.SetActive(false);
        char7.SetActive(false);
        char8.SetActive(false);
        char9.SetActive(false);
        char10.SetActive(false);
        char11.SetActive(false);
        char12.SetActive(false);
    }

    private void Update()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every test in
        // Update fails and every Bloccato overlay is shown. Bloccato[0] hides only when
        // "unlockRate" is exactly 1, the same test PG2 makes.
        if (PlayerPrefs.GetInt("unlockRate") == 1)
        {
            Bloccato[0].SetActive(false);
        }
        else
        {
            Bloccato[0].SetActive(true);
        }

        // Keys "500", "1000", "2000", "5000" and "10000" gate PG3 to PG7 in that order, and each
        // hides Bloccato[1] to Bloccato[5] only at a stored value of exactly 1. A stored 2, for
        // example, still counts as locked.
        if (PlayerPrefs.GetInt("500") == 1)
        {
            Bloccato[1].SetActive(false);
        }
        else
        {
            Bloccato[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("1000") == 1)
        {
            Bloccato[2].SetActive(false);
        }
        else
        {
            Bloccato[2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("2000") == 1)
        {
            Bloccato[3].SetActive(false);
        }
        else
        {
            Bloccato[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("5000") == 1)
        {
            Bloccato[4].SetActive(false);
        }
        else
        {
            Bloccato[4].SetActive(true);
        }

        if (PlayerPrefs.GetInt("10000") == 1)
        {
            Bloccato[5].SetActive(false);
        }
        else
        {
            Bloccato[5].SetActive(true);
        }

        // "newmap" gates PG8 through Bloccato[6], and "survival" gates PG9 through Bloccato[7];
        // both keys return as part of the combined test below.
        if (PlayerPrefs.GetInt("newmap") == 1)
        {
            Bloccato[6].SetActive(false);
        }
        else
        {
            Bloccato[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("survival") == 1)
        {
            Bloccato[7].SetActive(false);
        }
        else
        {
            Bloccato[7].SetActive(true);
        }

        // Bloccato[8] needs all three flags at once, matching PG10. With "survival" and "newmap"
        // at 1 but "upgrade" still 0, the overlay stays shown.
        if (PlayerPrefs.GetInt("survival") == 1 && PlayerPrefs.GetInt("newmap") == 1 && PlayerPrefs.GetInt("upgrade") == 1)
        {
            Bloccato[8].SetActive(false);
        }
        else
        {
            Bloccato[8].SetActive(true);
        }
        // Unlike the flags, "nzombie" is a count compared with a threshold: a stored 9999 keeps
        // Bloccato[9] shown, and 10000 or more hides it, mirroring PG11.
        if (PlayerPrefs.GetInt("nzombie") >= 10000)
        {
            Bloccato[9].SetActive(false);
        }
        else
        {
            Bloccato[9].SetActive(true);
        }
        // "showAds" at exactly 1 hides Bloccato[10], mirroring PG12. Because all these tests run
        // every frame, the overlays follow PlayerPrefs changes made anywhere else with no
        // notification needed.
        if (PlayerPrefs.GetInt("showAds") == 1)
        {
            Bloccato[10].SetActive(false);
        }
        else
        {
            Bloccato[10].SetActive(true);
        }
    }

    /// <summary>
    /// The only handler without a condition, so character 0 can always be chosen. It also closes
    /// every Info panel, including one left open by an earlier failed pick.
    /// </summary>
    public void PG1()
    {
        nSkin = 0;
        char1.SetActive(true);
        char2.SetActive(false);
        char3.SetActive(false);
        char4.SetActive(false);
        char5.SetActive(false);
        char6.SetActive(false);
        char7.SetActive(false);
        char8.SetActive(false);
        char9.SetActive(false);
        char10.SetActive(false);
        char11.SetActive(false);
        char12.SetActive(false);
        Info[0].SetActive(false);
        Info[1].SetActive(false);
        Info[2].SetActive(false);
        Info[3].SetActive(false);
        Info[4].SetActive(false);
        Info[5].SetActive(false);
        Info[6].SetActive(false);
        Info[7].SetActive(false);
        Info[8].SetActive(false);
        Info[9].SetActive(false);
        Info[10].SetActive(false);
        Info[11].SetActive(false);
    }

    /// <summary>
    /// PG2 is the pattern for PG3 to PG12, each with its own condition, nSkin value, character and
    /// panel. It requires "unlockRate" to equal 1.
    /// </summary>
    public void PG2()
    {
        if (PlayerPrefs.GetInt("unlockRate") == 1)
        {
            // Success stores 1 and shows only char2, so ChangeSkin switches to Texture1 on its
            // next Update.
            nSkin = 1;
            char1.SetActive(false);
            char2.SetActive(true);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            // Closing every panel on success removes one left open by an earlier failed click on
            // any button.
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            // Failure leaves nSkin and the visible character as they were and opens only Info[0].
            // Hiding the other panels keeps at most one open: clicking locked PG3 and then locked
            // PG2 swaps Info[1] for Info[0].
            Info[0].SetActive(true);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires key "500" to equal 1. Success stores 2 and shows char3; failure opens Info[1].
    /// </summary>
    public void PG3()
    {
        if (PlayerPrefs.GetInt("500") == 1)
        {
            nSkin = 2;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(true);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            // As in every failure branch, only the panel with this button's index minus two is
            // activated; all others are forced off.
            Info[0].SetActive(false);
            Info[1].SetActive(true);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "1000" at 1 for nSkin 3 and char4; otherwise Info[2] opens. For example, with
    /// "1000" stored as 0 and a previous choice of 2, a click keeps nSkin at 2, so ChangeSkin keeps
    /// Texture2.
    /// </summary>
    public void PG4()
    {
        if (PlayerPrefs.GetInt("1000") == 1)
        {
            nSkin = 3;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(true);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(true);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "2000" at exactly 1 for nSkin 4 and char5; otherwise Info[3] opens and the previous
    /// choice stays.
    /// </summary>
    public void PG5()
    {
        if (PlayerPrefs.GetInt("2000") == 1)
        {
            nSkin = 4;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(true);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(true);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "5000" at exactly 1 for nSkin 5 and char6; otherwise Info[4] opens.
    /// </summary>
    public void PG6()
    {
        if (PlayerPrefs.GetInt("5000") == 1)
        {
            nSkin = 5;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(true);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(true);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires the key "10000" to equal 1 for nSkin 6 and char7, else Info[5]. This is a flag test
    /// on its own key, separate from the "nzombie" threshold that PG11 uses.
    /// </summary>
    public void PG7()
    {
        if (PlayerPrefs.GetInt("10000") == 1)
        {
            nSkin = 6;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(true);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(true);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "newmap" at 1 for nSkin 7 and char8; otherwise Info[6] opens. The same key is also
    /// one of the three PG10 needs.
    /// </summary>
    public void PG8()
    {
        if (PlayerPrefs.GetInt("newmap") == 1)
        {
            nSkin = 7;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(true);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(true);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "survival" at 1 for nSkin 8 and char9; otherwise Info[7] opens. Having this
    /// unlocked is necessary but not sufficient for PG10.
    /// </summary>
    public void PG9()
    {
        if (PlayerPrefs.GetInt("survival") == 1)
        {
            nSkin = 8;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(true);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(true);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Requires "survival", "newmap" and "upgrade" all at 1. The &amp;&amp; operator stops at the
    /// first failing test, so with "survival" at 0 the other keys are not read. Success stores 9
    /// with char10; failure opens Info[8].
    /// </summary>
    public void PG10()
    {
        if (PlayerPrefs.GetInt("survival") == 1 && PlayerPrefs.GetInt("newmap") == 1 && PlayerPrefs.GetInt("upgrade") == 1)
        {
            nSkin = 9;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(true);
            char11.SetActive(false);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(true);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }
    /// <summary>
    /// Threshold test: "nzombie" at 10000 or more stores 10 and shows char11, while a stored 9999
    /// opens Info[9] instead.
    /// </summary>
    public void PG11()
    {
        if (PlayerPrefs.GetInt("nzombie") >= 10000)
        {
            nSkin = 10;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(true);
            char12.SetActive(false);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(true);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
    }

    /// <summary>
    /// Requires "showAds" at exactly 1 for nSkin 11 and char12, the highest value ChangeSkin maps;
    /// otherwise Info[10] opens.
    /// </summary>
    public void PG12()
    {
        if (PlayerPrefs.GetInt("showAds") == 1)
        {
            nSkin = 11;
            char1.SetActive(false);
            char2.SetActive(false);
            char3.SetActive(false);
            char4.SetActive(false);
            char5.SetActive(false);
            char6.SetActive(false);
            char7.SetActive(false);
            char8.SetActive(false);
            char9.SetActive(false);
            char10.SetActive(false);
            char11.SetActive(false);
            char12.SetActive(true);
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(false);
            Info[11].SetActive(false);
        }
        else
        {
            Info[0].SetActive(false);
            Info[1].SetActive(false);
            Info[2].SetActive(false);
            Info[3].SetActive(false);
            Info[4].SetActive(false);
            Info[5].SetActive(false);
            Info[6].SetActive(false);
            Info[7].SetActive(false);
            Info[8].SetActive(false);
            Info[9].SetActive(false);
            Info[10].SetActive(true);
            Info[11].SetActive(false);
        }
    }
}

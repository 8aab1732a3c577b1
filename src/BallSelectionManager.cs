/*
 * Drives a ball-selection screen. On Start it reads sixty unlock flags from ZPlayerPrefs and, for
 * each ball, shows one pair of that ball's four linked GameObjects when the flag equals 1 and the
 * other pair when it does not. It then reads the equipped index from PlayerPrefs under
 * "PlayahEQNombor" and marks the one matching slot as equipped, both by button text and by an
 * active marker object. Each CheckBallN method touches only its own BallN array, so the checks can
 * run in any order and any one can be rerun alone after its flag changes. Nothing here writes to
 * either prefs store; two small handlers only hide panels.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class BallSelectionManager : MonoBehaviour
{       

    /// <summary>
    /// Panel that CloseNotEnoughCoinsYO hides. Nothing in this class ever activates it, so showing
    /// it is up to other holders of the reference.
    /// </summary>
    public GameObject NotEnoughCoinsYoGO;
    /// <summary>
    /// Panel that CloseJibunMenu hides. As with the coins panel, this class only ever deactivates
    /// it.
    /// </summary>
    public GameObject jibunGO;
       

    /// <summary>
    /// Loop counter for CheckEquipment, kept as a field instead of a local. After a full pass it is
    /// left at 61.
    /// </summary>
    [Header("Change of EQ")]
    int i;
    /// <summary>
    /// Equipped slot index loaded by CheckEquipment. It falls back to 0 when the "PlayahEQNombor"
    /// key has never been written.
    /// </summary>
    [Header("Change of EQ")]
    int tempoEQNombor;
    /// <summary>
    /// Per-slot button labels, indexed in step with EquippedCornah. CheckEquipment indexes both
    /// arrays from 0 through 60, so each must hold at least 61 entries. Otherwise an
    /// IndexOutOfRangeException stops the pass partway and leaves the later slots unrefreshed.
    /// </summary>
    public Text[] EquippedButtonText;
    /// <summary>
    /// Per-slot objects that are switched on only for the equipped slot. The same 61-entry
    /// requirement as EquippedButtonText applies, and entry k must belong to the same slot as
    /// EquippedButtonText[k].
    /// </summary>
    public GameObject[] EquippedCornah;

    /// <summary>
    /// Every BallN array must hold at least four GameObjects. CheckBallN activates elements 0 and 2
    /// when the ball is unlocked and elements 1 and 3 when it is not, so the two pairs always show
    /// opposite states. Elements past index 3 are never touched.
    /// </summary>
    [Header("Purple Basic 1")]
    public GameObject[] Ball1;
    /// <summary>
    /// Tier 1 has only purple, yellow and white entries, so it takes just Ball1 to Ball3.
    /// </summary>
    [Header("Yellow Basic 1")]
    public GameObject[] Ball2;
    /// <summary>
    /// Last of the three tier-1 arrays. The next array, Ball4, begins the four-per-tier pattern.
    /// </summary>
    [Header("White Basic 1")]
    public GameObject[] Ball3;

    /// <summary>
    /// From tier 2 on, each tier takes four consecutive arrays in green, purple, yellow, white
    /// order, so tier t begins at Ball(4t-4). For example, tier 2 gives Ball4 to Ball7 and tier 15
    /// gives Ball56 to Ball59.
    /// </summary>
    [Header("Green Basic 2")]
    public GameObject[] Ball4;
    [Header("Purple Basic 2")]
    public GameObject[] Ball5;
    [Header("Yellow Basic 2")]
    public GameObject[] Ball6;
    [Header("White Basic 2")]
    public GameObject[] Ball7;

    /// <summary>
    /// Tier 3 begins at Ball(4*3-4) = Ball8, with purple, yellow and white at Ball9, Ball10 and
    /// Ball11.
    /// </summary>
    [Header("Green Basic 3")]
    public GameObject[] Ball8;
    [Header("Purple Basic 3")]
    public GameObject[] Ball9;
    [Header("Yellow Basic 3")]
    public GameObject[] Ball10;
    [Header("White Basic 3")]
    public GameObject[] Ball11;

    [Header("Green Basic 4")]
    public GameObject[] Ball12;
    [Header("Purple Basic 4")]
    public GameObject[] Ball13;
    [Header("Yellow Basic 4")]
    public GameObject[] Ball14;
    [Header("White Basic 4")]
    public GameObject[] Ball15;

    /// <summary>
    /// Tier 5 begins at Ball(4*5-4) = Ball16 and ends with white at Ball19.
    /// </summary>
    [Header("Green Basic 5")]
    public GameObject[] Ball16;
    [Header("Purple Basic 5")]
    public GameObject[] Ball17;
    [Header("Yellow Basic 5")]
    public GameObject[] Ball18;
    [Header("White Basic 5")]
    public GameObject[] Ball19;

    [Header("Green Basic 6")]
    public GameObject[] Ball20;
    [Header("Purple Basic 6")]
    public GameObject[] Ball21;
    [Header("Yellow Basic 6")]
    public GameObject[] Ball22;
    [Header("White Basic 6")]
    public GameObject[] Ball23;

    [Header("Green Basic 7")]
    public GameObject[] Ball24;
    [Header("Purple Basic 7")]
    public GameObject[] Ball25;
    [Header("Yellow Basic 7")]
    public GameObject[] Ball26;
    [Header("White Basic 7")]
    public GameObject[] Ball27;

    [Header("Green Basic 8")]
    public GameObject[] Ball28;
    [Header("Purple Basic 8")]
    public GameObject[] Ball29;
    [Header("Yellow Basic 8")]
    public GameObject[] Ball30;
    [Header("White Basic 8")]
    public GameObject[] Ball31;

    [Header("Green Basic 9")]
    public GameObject[] Ball32;
    [Header("Purple Basic 9")]
    public GameObject[] Ball33;
    [Header("Yellow Basic 9")]
    public GameObject[] Ball34;
    [Header("White Basic 9")]
    public GameObject[] Ball35;

    /// <summary>
    /// Tier 10 begins at Ball(4*10-4) = Ball36. Its unlock keys carry a two-digit tier, as in
    /// "UnlockedBasic10Green".
    /// </summary>
    [Header("Green Basic 10")]
    public GameObject[] Ball36;
    [Header("Purple Basic 10")]
    public GameObject[] Ball37;
    [Header("Yellow Basic 10")]
    public GameObject[] Ball38;
    [Header("White Basic 10")]
    public GameObject[] Ball39;

    [Header("Green Basic 11")]
    public GameObject[] Ball40;
    [Header("Purple Basic 11")]
    public GameObject[] Ball41;
    [Header("Yellow Basic 11")]
    public GameObject[] Ball42;
    [Header("White Basic 11")]
    public GameObject[] Ball43;

    [Header("Green Basic 12")]
    public GameObject[] Ball44;
    [Header("Purple Basic 12")]
    public GameObject[] Ball45;
    [Header("Yellow Basic 12")]
    public GameObject[] Ball46;
    [Header("White Basic 12")]
    public GameObject[] Ball47;

    [Header("Green Basic 13")]
    public GameObject[] Ball48;
    [Header("Purple Basic 13")]
    public GameObject[] Ball49;
    [Header("Yellow Basic 13")]
    public GameObject[] Ball50;
    [Header("White Basic 13")]
    public GameObject[] Ball51;

    [Header("Green Basic 14")]
    public GameObject[] Ball52;
    [Header("Purple Basic 14")]
    public GameObject[] Ball53;
    [Header("Yellow Basic 14")]
    public GameObject[] Ball54;
    [Header("White Basic 14")]
    public GameObject[] Ball55;

    /// <summary>
    /// Tier 15 is the last tiered group, running from Ball56 to Ball59.
    /// </summary>
    [Header("Green Basic 15")]
    public GameObject[] Ball56;
    [Header("Purple Basic 15")]
    public GameObject[] Ball57;
    [Header("Yellow Basic 15")]
    public GameObject[] Ball58;
    [Header("White Basic 15")]
    public GameObject[] Ball59;

    /// <summary>
    /// Ball60 is the only array outside the tiered pattern. It is driven by the
    /// "UnlockedBlueberry1" key instead of an "UnlockedBasic" key.
    /// </summary>
    [Header("Blueberry 1")]
    public GameObject[] Ball60;


    // Start is called before the first frame update
    void Start()
    {
        // Start calls every CheckBallN once, from Ball1 through Ball60, then CheckEquipment, so
        // the screen shows the stored unlocks and the equipped slot before the first frame. Each
        // call only reads prefs and sets active states or text, and none reads what another
        // writes, so their order among themselves has no effect on the result.
        CheckBall1();
        CheckBall2();
        CheckBall3();
        CheckBall4();
        CheckBall5();
        CheckBall6();
        CheckBall7();
        CheckBall8();
        CheckBall9();
        CheckBall10();
        CheckBall11();
        CheckBall12();
        CheckBall13();
        CheckBall14();
        CheckBall15();
        CheckBall16();
        CheckBall17();
        CheckBall18();
        CheckBall19();
        CheckBall20();
        CheckBall21();
        CheckBall22();
        CheckBall23();
        CheckBall24();
        CheckBall25();
        CheckBall26();
        CheckBall27();
        CheckBall28();
        CheckBall29();
        CheckBall30();
        CheckBall31();
        CheckBall32();
        CheckBall33();
        CheckBall34();
        CheckBall35();
        CheckBall36();
        CheckBall37();
        CheckBall38();
        CheckBall39();
        CheckBall40();
        CheckBall41();
        CheckBall42();
        CheckBall43();
        CheckBall44();
        CheckBall45();
        CheckBall46();
        CheckBall47();
        CheckBall48();
        CheckBall49();
        CheckBall50();
        CheckBall51();
        CheckBall52();
        CheckBall53();
        CheckBall54();
        CheckBall55();
        CheckBall56();
        CheckBall57();
        CheckBall58();
        CheckBall59();
        CheckBall60();

        // Runs after the ball checks. It touches only the equipped labels and markers, never the
        // BallN arrays.
        CheckEquipment();

              
    }

    /// <summary>
    /// Rewrites the equip state of all 61 slots from the stored index. Every slot is reset, not
    /// just the old and new ones, so calling this again after the stored value changes moves the
    /// EQUIPPED label without any per-slot bookkeeping.
    /// </summary>
    public void CheckEquipment()
    {        
        // Reads from plain PlayerPrefs, not from the ZPlayerPrefs store that the unlock checks
        // use, so the equipped index and the unlock flags live in separate stores.
        if(PlayerPrefs.HasKey("PlayahEQNombor"))
        {
            tempoEQNombor = PlayerPrefs.GetInt("PlayahEQNombor");
        }
        else{
            // With no saved choice, slot 0 is treated as equipped.
            tempoEQNombor = 0;
        }          

      // The bound of 61 covers slots 0 to 60. For example, a stored value of 5 labels slot 5
      // "EQUIPPED" and activates EquippedCornah[5], while the other 60 slots get "EQUIP" and
      // inactive markers. A stored value outside 0 to 60, such as -1 or 99, matches no slot, so
      // every slot shows "EQUIP".
      for (i = 0; i < 61; i++)
        {
            // Non-matching slots are reset every time, which clears a marker left over from an
            // earlier equipped index.
            if(i != tempoEQNombor)
            {
                EquippedButtonText[i].text = "EQUIP";
                EquippedCornah[i].SetActive(false);

            }
            else{
               // Reached only for the single index equal to tempoEQNombor, so at most one slot
               // ends up marked.
               EquippedButtonText[i].text = "EQUIPPED";
                EquippedCornah[i].SetActive(true);
            }
        }

       
    }







    /// <summary>
    /// Sets Ball1 from the key "UnlockedBasic1Purple". A stored 1 shows elements 0 and 2 and hides
    /// 1 and 3, while any other outcome does the reverse.
    /// </summary>
    public void CheckBall1()
    {
        // The HasKey test guards the GetInt read. A missing key and any stored value other than 1
        // (0, 2, -1 and so on) all produce the same locked layout.
        if(ZPlayerPrefs.HasKey("UnlockedBasic1Purple"))
        {
            // Only the exact value 1 counts as unlocked. The check is an equality test, not a
            // truth test.
            if (ZPlayerPrefs.GetInt("UnlockedBasic1Purple") == 1)
            {
                Ball1[0].SetActive(true);
                Ball1[1].SetActive(false);
                Ball1[2].SetActive(true);
                Ball1[3].SetActive(false);
            }
            else
            {
                // Covers a key that exists but holds something other than 1.
                Ball1[0].SetActive(false);
                Ball1[1].SetActive(true);
                Ball1[2].SetActive(false);
                Ball1[3].SetActive(true);
            }
        }
        else{
             // Covers a key that was never written, which shows the same locked pair as a stored
             // non-1 value.
             Ball1[0].SetActive(false);
            Ball1[1].SetActive(true);
            Ball1[2].SetActive(false);
            Ball1[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball2 from "UnlockedBasic1Yellow", using the same four-element layout: 0 and 2 for
    /// unlocked, 1 and 3 for locked.
    /// </summary>
    public void CheckBall2()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic1Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic1Yellow") == 1)
            {
                Ball2[0].SetActive(true);
                Ball2[1].SetActive(false);
                Ball2[2].SetActive(true);
                Ball2[3].SetActive(false);
            }
            else
            {
                // A stored value other than 1 falls here and shows the locked pair.
                Ball2[0].SetActive(false);
                Ball2[1].SetActive(true);
                Ball2[2].SetActive(false);
                Ball2[3].SetActive(true);
            }
        }
        else{
             // A missing key also shows the locked pair, so a fresh install sees Ball2 locked.
             Ball2[0].SetActive(false);
            Ball2[1].SetActive(true);
            Ball2[2].SetActive(false);
            Ball2[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball3 from "UnlockedBasic1White", the last of the three tier-1 balls.
    /// </summary>
    public void CheckBall3()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic1White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic1White") == 1)
            {
                Ball3[0].SetActive(true);
                Ball3[1].SetActive(false);
                Ball3[2].SetActive(true);
                Ball3[3].SetActive(false);
            }
            else
            {
                Ball3[0].SetActive(false);
                Ball3[1].SetActive(true);
                Ball3[2].SetActive(false);
                Ball3[3].SetActive(true);
            }
        }
        else{
             // With no saved flag, Ball3 shows the locked pair, elements 1 and 3.
             Ball3[0].SetActive(false);
            Ball3[1].SetActive(true);
            Ball3[2].SetActive(false);
            Ball3[3].SetActive(true);
        }


         
    }



/// <summary>
/// Sets Ball4 from "UnlockedBasic2Green", the first green entry. Tier 2 starts at Ball(4*2-4) =
/// Ball4.
/// </summary>
public void CheckBall4()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic2Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic2Green") == 1)
            {
                Ball4[0].SetActive(true);
                Ball4[1].SetActive(false);
                Ball4[2].SetActive(true);
                Ball4[3].SetActive(false);
            }
            else
            {
                Ball4[0].SetActive(false);
                Ball4[1].SetActive(true);
                Ball4[2].SetActive(false);
                Ball4[3].SetActive(true);
            }
        }
        else{
             // A missing key is treated exactly like a stored non-1 value.
             Ball4[0].SetActive(false);
            Ball4[1].SetActive(true);
            Ball4[2].SetActive(false);
            Ball4[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball5 from "UnlockedBasic2Purple": a value of 1 activates elements 0 and 2, and
    /// anything else activates 1 and 3.
    /// </summary>
    public void CheckBall5()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic2Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic2Purple") == 1)
            {
                Ball5[0].SetActive(true);
                Ball5[1].SetActive(false);
                Ball5[2].SetActive(true);
                Ball5[3].SetActive(false);
            }
            else
            {
                Ball5[0].SetActive(false);
                Ball5[1].SetActive(true);
                Ball5[2].SetActive(false);
                Ball5[3].SetActive(true);
            }
        }
        else{
             Ball5[0].SetActive(false);
            Ball5[1].SetActive(true);
            Ball5[2].SetActive(false);
            Ball5[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball6 from "UnlockedBasic2Yellow", the third slot of tier 2, at 4*2-4+2 = 6.
    /// </summary>
    public void CheckBall6()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic2Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic2Yellow") == 1)
            {
                Ball6[0].SetActive(true);
                Ball6[1].SetActive(false);
                Ball6[2].SetActive(true);
                Ball6[3].SetActive(false);
            }
            else
            {
                Ball6[0].SetActive(false);
                Ball6[1].SetActive(true);
                Ball6[2].SetActive(false);
                Ball6[3].SetActive(true);
            }
        }
        else{
             Ball6[0].SetActive(false);
            Ball6[1].SetActive(true);
            Ball6[2].SetActive(false);
            Ball6[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball7 from "UnlockedBasic2White", which closes tier 2.
    /// </summary>
    public void CheckBall7()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic2White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic2White") == 1)
            {
                Ball7[0].SetActive(true);
                Ball7[1].SetActive(false);
                Ball7[2].SetActive(true);
                Ball7[3].SetActive(false);
            }
            else
            {
                Ball7[0].SetActive(false);
                Ball7[1].SetActive(true);
                Ball7[2].SetActive(false);
                Ball7[3].SetActive(true);
            }
        }
        else{
             Ball7[0].SetActive(false);
            Ball7[1].SetActive(true);
            Ball7[2].SetActive(false);
            Ball7[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball8 from "UnlockedBasic3Green". Tier 3 starts at Ball(4*3-4) = Ball8.
    /// </summary>
    public void CheckBall8()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic3Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic3Green") == 1)
            {
                Ball8[0].SetActive(true);
                Ball8[1].SetActive(false);
                Ball8[2].SetActive(true);
                Ball8[3].SetActive(false);
            }
            else
            {
                Ball8[0].SetActive(false);
                Ball8[1].SetActive(true);
                Ball8[2].SetActive(false);
                Ball8[3].SetActive(true);
            }
        }
        else{
             // Without the key, Ball8 shows the locked pair, elements 1 and 3.
             Ball8[0].SetActive(false);
            Ball8[1].SetActive(true);
            Ball8[2].SetActive(false);
            Ball8[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball9 from "UnlockedBasic3Purple", with the same 0/2 versus 1/3 split.
    /// </summary>
    public void CheckBall9()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic3Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic3Purple") == 1)
            {
                Ball9[0].SetActive(true);
                Ball9[1].SetActive(false);
                Ball9[2].SetActive(true);
                Ball9[3].SetActive(false);
            }
            else
            {
                Ball9[0].SetActive(false);
                Ball9[1].SetActive(true);
                Ball9[2].SetActive(false);
                Ball9[3].SetActive(true);
            }
        }
        else{
             Ball9[0].SetActive(false);
            Ball9[1].SetActive(true);
            Ball9[2].SetActive(false);
            Ball9[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball10 from "UnlockedBasic3Yellow". A stored 1 activates elements 0 and 2.
    /// </summary>
    public void CheckBall10()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic3Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic3Yellow") == 1)
            {
                Ball10[0].SetActive(true);
                Ball10[1].SetActive(false);
                Ball10[2].SetActive(true);
                Ball10[3].SetActive(false);
            }
            else
            {
                Ball10[0].SetActive(false);
                Ball10[1].SetActive(true);
                Ball10[2].SetActive(false);
                Ball10[3].SetActive(true);
            }
        }
        else{
             Ball10[0].SetActive(false);
            Ball10[1].SetActive(true);
            Ball10[2].SetActive(false);
            Ball10[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball11 from "UnlockedBasic3White", the last ball in tier 3.
    /// </summary>
    public void CheckBall11()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic3White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic3White") == 1)
            {
                Ball11[0].SetActive(true);
                Ball11[1].SetActive(false);
                Ball11[2].SetActive(true);
                Ball11[3].SetActive(false);
            }
            else
            {
                Ball11[0].SetActive(false);
                Ball11[1].SetActive(true);
                Ball11[2].SetActive(false);
                Ball11[3].SetActive(true);
            }
        }
        else{
             Ball11[0].SetActive(false);
            Ball11[1].SetActive(true);
            Ball11[2].SetActive(false);
            Ball11[3].SetActive(true);
        }


         
    }



    /// <summary>
    /// Sets Ball12 from "UnlockedBasic4Green". Tier 4 starts at 4*4-4 = 12.
    /// </summary>
    public void CheckBall12()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic4Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic4Green") == 1)
            {
                Ball12[0].SetActive(true);
                Ball12[1].SetActive(false);
                Ball12[2].SetActive(true);
                Ball12[3].SetActive(false);
            }
            else
            {
                Ball12[0].SetActive(false);
                Ball12[1].SetActive(true);
                Ball12[2].SetActive(false);
                Ball12[3].SetActive(true);
            }
        }
        else{
             // A fresh profile with no flag shows Ball12 as locked.
             Ball12[0].SetActive(false);
            Ball12[1].SetActive(true);
            Ball12[2].SetActive(false);
            Ball12[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball13 from "UnlockedBasic4Purple". Only a stored value of exactly 1 unlocks it.
    /// </summary>
    public void CheckBall13()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic4Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic4Purple") == 1)
            {
                Ball13[0].SetActive(true);
                Ball13[1].SetActive(false);
                Ball13[2].SetActive(true);
                Ball13[3].SetActive(false);
            }
            else
            {
                Ball13[0].SetActive(false);
                Ball13[1].SetActive(true);
                Ball13[2].SetActive(false);
                Ball13[3].SetActive(true);
            }
        }
        else{
             Ball13[0].SetActive(false);
            Ball13[1].SetActive(true);
            Ball13[2].SetActive(false);
            Ball13[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball14 from "UnlockedBasic4Yellow", the third slot of tier 4, at 12+2 = 14.
    /// </summary>
    public void CheckBall14()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic4Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic4Yellow") == 1)
            {
                Ball14[0].SetActive(true);
                Ball14[1].SetActive(false);
                Ball14[2].SetActive(true);
                Ball14[3].SetActive(false);
            }
            else
            {
                Ball14[0].SetActive(false);
                Ball14[1].SetActive(true);
                Ball14[2].SetActive(false);
                Ball14[3].SetActive(true);
            }
        }
        else{
             Ball14[0].SetActive(false);
            Ball14[1].SetActive(true);
            Ball14[2].SetActive(false);
            Ball14[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball15 from "UnlockedBasic4White", which closes tier 4.
    /// </summary>
    public void CheckBall15()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic4White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic4White") == 1)
            {
                Ball15[0].SetActive(true);
                Ball15[1].SetActive(false);
                Ball15[2].SetActive(true);
                Ball15[3].SetActive(false);
            }
            else
            {
                Ball15[0].SetActive(false);
                Ball15[1].SetActive(true);
                Ball15[2].SetActive(false);
                Ball15[3].SetActive(true);
            }
        }
        else{
             Ball15[0].SetActive(false);
            Ball15[1].SetActive(true);
            Ball15[2].SetActive(false);
            Ball15[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball16 from "UnlockedBasic5Green". Tier 5 starts at 4*5-4 = 16.
    /// </summary>
    public void CheckBall16()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic5Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic5Green") == 1)
            {
                Ball16[0].SetActive(true);
                Ball16[1].SetActive(false);
                Ball16[2].SetActive(true);
                Ball16[3].SetActive(false);
            }
            else
            {
                Ball16[0].SetActive(false);
                Ball16[1].SetActive(true);
                Ball16[2].SetActive(false);
                Ball16[3].SetActive(true);
            }
        }
        else{
             // A missing key gives the same result as a stored 0.
             Ball16[0].SetActive(false);
            Ball16[1].SetActive(true);
            Ball16[2].SetActive(false);
            Ball16[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball17 from "UnlockedBasic5Purple". Elements 0 and 2 show when unlocked, and 1 and 3
    /// otherwise.
    /// </summary>
    public void CheckBall17()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic5Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic5Purple") == 1)
            {
                Ball17[0].SetActive(true);
                Ball17[1].SetActive(false);
                Ball17[2].SetActive(true);
                Ball17[3].SetActive(false);
            }
            else
            {
                Ball17[0].SetActive(false);
                Ball17[1].SetActive(true);
                Ball17[2].SetActive(false);
                Ball17[3].SetActive(true);
            }
        }
        else{
             Ball17[0].SetActive(false);
            Ball17[1].SetActive(true);
            Ball17[2].SetActive(false);
            Ball17[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball18 from "UnlockedBasic5Yellow", at 16+2 = 18 within tier 5.
    /// </summary>
    public void CheckBall18()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic5Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic5Yellow") == 1)
            {
                Ball18[0].SetActive(true);
                Ball18[1].SetActive(false);
                Ball18[2].SetActive(true);
                Ball18[3].SetActive(false);
            }
            else
            {
                Ball18[0].SetActive(false);
                Ball18[1].SetActive(true);
                Ball18[2].SetActive(false);
                Ball18[3].SetActive(true);
            }
        }
        else{
             Ball18[0].SetActive(false);
            Ball18[1].SetActive(true);
            Ball18[2].SetActive(false);
            Ball18[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball19 from "UnlockedBasic5White", the last of tier 5.
    /// </summary>
    public void CheckBall19()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic5White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic5White") == 1)
            {
                Ball19[0].SetActive(true);
                Ball19[1].SetActive(false);
                Ball19[2].SetActive(true);
                Ball19[3].SetActive(false);
            }
            else
            {
                Ball19[0].SetActive(false);
                Ball19[1].SetActive(true);
                Ball19[2].SetActive(false);
                Ball19[3].SetActive(true);
            }
        }
        else{
             Ball19[0].SetActive(false);
            Ball19[1].SetActive(true);
            Ball19[2].SetActive(false);
            Ball19[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball20 from "UnlockedBasic6Green". Tier 6 starts at 4*6-4 = 20.
    /// </summary>
    public void CheckBall20()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic6Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic6Green") == 1)
            {
                Ball20[0].SetActive(true);
                Ball20[1].SetActive(false);
                Ball20[2].SetActive(true);
                Ball20[3].SetActive(false);
            }
            else
            {
                Ball20[0].SetActive(false);
                Ball20[1].SetActive(true);
                Ball20[2].SetActive(false);
                Ball20[3].SetActive(true);
            }
        }
        else{
             // Without a saved flag, the locked pair (1 and 3) is shown.
             Ball20[0].SetActive(false);
            Ball20[1].SetActive(true);
            Ball20[2].SetActive(false);
            Ball20[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball21 from "UnlockedBasic6Purple", with the same paired toggle.
    /// </summary>
    public void CheckBall21()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic6Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic6Purple") == 1)
            {
                Ball21[0].SetActive(true);
                Ball21[1].SetActive(false);
                Ball21[2].SetActive(true);
                Ball21[3].SetActive(false);
            }
            else
            {
                Ball21[0].SetActive(false);
                Ball21[1].SetActive(true);
                Ball21[2].SetActive(false);
                Ball21[3].SetActive(true);
            }
        }
        else{
             Ball21[0].SetActive(false);
            Ball21[1].SetActive(true);
            Ball21[2].SetActive(false);
            Ball21[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball22 from "UnlockedBasic6Yellow", the third slot of tier 6.
    /// </summary>
    public void CheckBall22()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic6Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic6Yellow") == 1)
            {
                Ball22[0].SetActive(true);
                Ball22[1].SetActive(false);
                Ball22[2].SetActive(true);
                Ball22[3].SetActive(false);
            }
            else
            {
                Ball22[0].SetActive(false);
                Ball22[1].SetActive(true);
                Ball22[2].SetActive(false);
                Ball22[3].SetActive(true);
            }
        }
        else{
             Ball22[0].SetActive(false);
            Ball22[1].SetActive(true);
            Ball22[2].SetActive(false);
            Ball22[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball23 from "UnlockedBasic6White", which closes tier 6.
    /// </summary>
    public void CheckBall23()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic6White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic6White") == 1)
            {
                Ball23[0].SetActive(true);
                Ball23[1].SetActive(false);
                Ball23[2].SetActive(true);
                Ball23[3].SetActive(false);
            }
            else
            {
                Ball23[0].SetActive(false);
                Ball23[1].SetActive(true);
                Ball23[2].SetActive(false);
                Ball23[3].SetActive(true);
            }
        }
        else{
             Ball23[0].SetActive(false);
            Ball23[1].SetActive(true);
            Ball23[2].SetActive(false);
            Ball23[3].SetActive(true);
        }


         
    }



     /// <summary>
     /// Sets Ball24 from "UnlockedBasic7Green". Tier 7 starts at 4*7-4 = 24.
     /// </summary>
     public void CheckBall24()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic7Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic7Green") == 1)
            {
                Ball24[0].SetActive(true);
                Ball24[1].SetActive(false);
                Ball24[2].SetActive(true);
                Ball24[3].SetActive(false);
            }
            else
            {
                Ball24[0].SetActive(false);
                Ball24[1].SetActive(true);
                Ball24[2].SetActive(false);
                Ball24[3].SetActive(true);
            }
        }
        else{
             // A never-written key leaves Ball24 in its locked layout.
             Ball24[0].SetActive(false);
            Ball24[1].SetActive(true);
            Ball24[2].SetActive(false);
            Ball24[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball25 from "UnlockedBasic7Purple". Any stored value other than 1 counts as locked.
    /// </summary>
    public void CheckBall25()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic7Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic7Purple") == 1)
            {
                Ball25[0].SetActive(true);
                Ball25[1].SetActive(false);
                Ball25[2].SetActive(true);
                Ball25[3].SetActive(false);
            }
            else
            {
                Ball25[0].SetActive(false);
                Ball25[1].SetActive(true);
                Ball25[2].SetActive(false);
                Ball25[3].SetActive(true);
            }
        }
        else{
             Ball25[0].SetActive(false);
            Ball25[1].SetActive(true);
            Ball25[2].SetActive(false);
            Ball25[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball26 from "UnlockedBasic7Yellow", at 24+2 = 26.
    /// </summary>
    public void CheckBall26()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic7Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic7Yellow") == 1)
            {
                Ball26[0].SetActive(true);
                Ball26[1].SetActive(false);
                Ball26[2].SetActive(true);
                Ball26[3].SetActive(false);
            }
            else
            {
                Ball26[0].SetActive(false);
                Ball26[1].SetActive(true);
                Ball26[2].SetActive(false);
                Ball26[3].SetActive(true);
            }
        }
        else{
             Ball26[0].SetActive(false);
            Ball26[1].SetActive(true);
            Ball26[2].SetActive(false);
            Ball26[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball27 from "UnlockedBasic7White", the last ball in tier 7.
    /// </summary>
    public void CheckBall27()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic7White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic7White") == 1)
            {
                Ball27[0].SetActive(true);
                Ball27[1].SetActive(false);
                Ball27[2].SetActive(true);
                Ball27[3].SetActive(false);
            }
            else
            {
                Ball27[0].SetActive(false);
                Ball27[1].SetActive(true);
                Ball27[2].SetActive(false);
                Ball27[3].SetActive(true);
            }
        }
        else{
             Ball27[0].SetActive(false);
            Ball27[1].SetActive(true);
            Ball27[2].SetActive(false);
            Ball27[3].SetActive(true);
        }


         
    }



    /// <summary>
    /// Sets Ball28 from "UnlockedBasic8Green". Tier 8 starts at 4*8-4 = 28.
    /// </summary>
    public void CheckBall28()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic8Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic8Green") == 1)
            {
                Ball28[0].SetActive(true);
                Ball28[1].SetActive(false);
                Ball28[2].SetActive(true);
                Ball28[3].SetActive(false);
            }
            else
            {
                Ball28[0].SetActive(false);
                Ball28[1].SetActive(true);
                Ball28[2].SetActive(false);
                Ball28[3].SetActive(true);
            }
        }
        else{
             // Missing-key branch: this shows the same locked pair as the stored non-1 branch
             // above.
             Ball28[0].SetActive(false);
            Ball28[1].SetActive(true);
            Ball28[2].SetActive(false);
            Ball28[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball29 from "UnlockedBasic8Purple", with the 0/2 versus 1/3 split.
    /// </summary>
    public void CheckBall29()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic8Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic8Purple") == 1)
            {
                Ball29[0].SetActive(true);
                Ball29[1].SetActive(false);
                Ball29[2].SetActive(true);
                Ball29[3].SetActive(false);
            }
            else
            {
                Ball29[0].SetActive(false);
                Ball29[1].SetActive(true);
                Ball29[2].SetActive(false);
                Ball29[3].SetActive(true);
            }
        }
        else{
             Ball29[0].SetActive(false);
            Ball29[1].SetActive(true);
            Ball29[2].SetActive(false);
            Ball29[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball30 from "UnlockedBasic8Yellow", the third slot of tier 8.
    /// </summary>
    public void CheckBall30()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic8Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic8Yellow") == 1)
            {
                Ball30[0].SetActive(true);
                Ball30[1].SetActive(false);
                Ball30[2].SetActive(true);
                Ball30[3].SetActive(false);
            }
            else
            {
                Ball30[0].SetActive(false);
                Ball30[1].SetActive(true);
                Ball30[2].SetActive(false);
                Ball30[3].SetActive(true);
            }
        }
        else{
             Ball30[0].SetActive(false);
            Ball30[1].SetActive(true);
            Ball30[2].SetActive(false);
            Ball30[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball31 from "UnlockedBasic8White", which closes tier 8.
    /// </summary>
    public void CheckBall31()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic8White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic8White") == 1)
            {
                Ball31[0].SetActive(true);
                Ball31[1].SetActive(false);
                Ball31[2].SetActive(true);
                Ball31[3].SetActive(false);
            }
            else
            {
                Ball31[0].SetActive(false);
                Ball31[1].SetActive(true);
                Ball31[2].SetActive(false);
                Ball31[3].SetActive(true);
            }
        }
        else{
             Ball31[0].SetActive(false);
            Ball31[1].SetActive(true);
            Ball31[2].SetActive(false);
            Ball31[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball32 from "UnlockedBasic9Green". Tier 9 starts at 4*9-4 = 32.
    /// </summary>
    public void CheckBall32()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic9Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic9Green") == 1)
            {
                Ball32[0].SetActive(true);
                Ball32[1].SetActive(false);
                Ball32[2].SetActive(true);
                Ball32[3].SetActive(false);
            }
            else
            {
                Ball32[0].SetActive(false);
                Ball32[1].SetActive(true);
                Ball32[2].SetActive(false);
                Ball32[3].SetActive(true);
            }
        }
        else{
             // With no saved flag, Ball32 stays locked.
             Ball32[0].SetActive(false);
            Ball32[1].SetActive(true);
            Ball32[2].SetActive(false);
            Ball32[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball33 from "UnlockedBasic9Purple". A stored 1 activates elements 0 and 2.
    /// </summary>
    public void CheckBall33()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic9Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic9Purple") == 1)
            {
                Ball33[0].SetActive(true);
                Ball33[1].SetActive(false);
                Ball33[2].SetActive(true);
                Ball33[3].SetActive(false);
            }
            else
            {
                Ball33[0].SetActive(false);
                Ball33[1].SetActive(true);
                Ball33[2].SetActive(false);
                Ball33[3].SetActive(true);
            }
        }
        else{
             Ball33[0].SetActive(false);
            Ball33[1].SetActive(true);
            Ball33[2].SetActive(false);
            Ball33[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball34 from "UnlockedBasic9Yellow", at 32+2 = 34.
    /// </summary>
    public void CheckBall34()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic9Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic9Yellow") == 1)
            {
                Ball34[0].SetActive(true);
                Ball34[1].SetActive(false);
                Ball34[2].SetActive(true);
                Ball34[3].SetActive(false);
            }
            else
            {
                Ball34[0].SetActive(false);
                Ball34[1].SetActive(true);
                Ball34[2].SetActive(false);
                Ball34[3].SetActive(true);
            }
        }
        else{
             Ball34[0].SetActive(false);
            Ball34[1].SetActive(true);
            Ball34[2].SetActive(false);
            Ball34[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball35 from "UnlockedBasic9White", the last of tier 9.
    /// </summary>
    public void CheckBall35()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic9White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic9White") == 1)
            {
                Ball35[0].SetActive(true);
                Ball35[1].SetActive(false);
                Ball35[2].SetActive(true);
                Ball35[3].SetActive(false);
            }
            else
            {
                Ball35[0].SetActive(false);
                Ball35[1].SetActive(true);
                Ball35[2].SetActive(false);
                Ball35[3].SetActive(true);
            }
        }
        else{
             Ball35[0].SetActive(false);
            Ball35[1].SetActive(true);
            Ball35[2].SetActive(false);
            Ball35[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball36 from "UnlockedBasic10Green". Tier 10 starts at 4*10-4 = 36.
    /// </summary>
    public void CheckBall36()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic10Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic10Green") == 1)
            {
                Ball36[0].SetActive(true);
                Ball36[1].SetActive(false);
                Ball36[2].SetActive(true);
                Ball36[3].SetActive(false);
            }
            else
            {
                Ball36[0].SetActive(false);
                Ball36[1].SetActive(true);
                Ball36[2].SetActive(false);
                Ball36[3].SetActive(true);
            }
        }
        else{
             // A missing key shows the locked pair, just as a stored 0 would.
             Ball36[0].SetActive(false);
            Ball36[1].SetActive(true);
            Ball36[2].SetActive(false);
            Ball36[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball37 from "UnlockedBasic10Purple", with the same four-element toggle.
    /// </summary>
    public void CheckBall37()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic10Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic10Purple") == 1)
            {
                Ball37[0].SetActive(true);
                Ball37[1].SetActive(false);
                Ball37[2].SetActive(true);
                Ball37[3].SetActive(false);
            }
            else
            {
                Ball37[0].SetActive(false);
                Ball37[1].SetActive(true);
                Ball37[2].SetActive(false);
                Ball37[3].SetActive(true);
            }
        }
        else{
             Ball37[0].SetActive(false);
            Ball37[1].SetActive(true);
            Ball37[2].SetActive(false);
            Ball37[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball38 from "UnlockedBasic10Yellow", the third slot of tier 10.
    /// </summary>
    public void CheckBall38()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic10Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic10Yellow") == 1)
            {
                Ball38[0].SetActive(true);
                Ball38[1].SetActive(false);
                Ball38[2].SetActive(true);
                Ball38[3].SetActive(false);
            }
            else
            {
                Ball38[0].SetActive(false);
                Ball38[1].SetActive(true);
                Ball38[2].SetActive(false);
                Ball38[3].SetActive(true);
            }
        }
        else{
             Ball38[0].SetActive(false);
            Ball38[1].SetActive(true);
            Ball38[2].SetActive(false);
            Ball38[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball39 from "UnlockedBasic10White", which closes tier 10.
    /// </summary>
    public void CheckBall39()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic10White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic10White") == 1)
            {
                Ball39[0].SetActive(true);
                Ball39[1].SetActive(false);
                Ball39[2].SetActive(true);
                Ball39[3].SetActive(false);
            }
            else
            {
                Ball39[0].SetActive(false);
                Ball39[1].SetActive(true);
                Ball39[2].SetActive(false);
                Ball39[3].SetActive(true);
            }
        }
        else{
             Ball39[0].SetActive(false);
            Ball39[1].SetActive(true);
            Ball39[2].SetActive(false);
            Ball39[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball40 from "UnlockedBasic11Green". Tier 11 starts at 4*11-4 = 40.
    /// </summary>
    public void CheckBall40()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic11Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic11Green") == 1)
            {
                Ball40[0].SetActive(true);
                Ball40[1].SetActive(false);
                Ball40[2].SetActive(true);
                Ball40[3].SetActive(false);
            }
            else
            {
                Ball40[0].SetActive(false);
                Ball40[1].SetActive(true);
                Ball40[2].SetActive(false);
                Ball40[3].SetActive(true);
            }
        }
        else{
             // Without the key, Ball40 shows elements 1 and 3.
             Ball40[0].SetActive(false);
            Ball40[1].SetActive(true);
            Ball40[2].SetActive(false);
            Ball40[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball41 from "UnlockedBasic11Purple". Only the value 1 unlocks it.
    /// </summary>
    public void CheckBall41()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic11Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic11Purple") == 1)
            {
                Ball41[0].SetActive(true);
                Ball41[1].SetActive(false);
                Ball41[2].SetActive(true);
                Ball41[3].SetActive(false);
            }
            else
            {
                Ball41[0].SetActive(false);
                Ball41[1].SetActive(true);
                Ball41[2].SetActive(false);
                Ball41[3].SetActive(true);
            }
        }
        else{
             Ball41[0].SetActive(false);
            Ball41[1].SetActive(true);
            Ball41[2].SetActive(false);
            Ball41[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball42 from "UnlockedBasic11Yellow", at 40+2 = 42.
    /// </summary>
    public void CheckBall42()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic11Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic11Yellow") == 1)
            {
                Ball42[0].SetActive(true);
                Ball42[1].SetActive(false);
                Ball42[2].SetActive(true);
                Ball42[3].SetActive(false);
            }
            else
            {
                Ball42[0].SetActive(false);
                Ball42[1].SetActive(true);
                Ball42[2].SetActive(false);
                Ball42[3].SetActive(true);
            }
        }
        else{
             Ball42[0].SetActive(false);
            Ball42[1].SetActive(true);
            Ball42[2].SetActive(false);
            Ball42[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball43 from "UnlockedBasic11White", the last ball in tier 11.
    /// </summary>
    public void CheckBall43()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic11White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic11White") == 1)
            {
                Ball43[0].SetActive(true);
                Ball43[1].SetActive(false);
                Ball43[2].SetActive(true);
                Ball43[3].SetActive(false);
            }
            else
            {
                Ball43[0].SetActive(false);
                Ball43[1].SetActive(true);
                Ball43[2].SetActive(false);
                Ball43[3].SetActive(true);
            }
        }
        else{
             Ball43[0].SetActive(false);
            Ball43[1].SetActive(true);
            Ball43[2].SetActive(false);
            Ball43[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball44 from "UnlockedBasic12Green". Tier 12 starts at 4*12-4 = 44.
    /// </summary>
    public void CheckBall44()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic12Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic12Green") == 1)
            {
                Ball44[0].SetActive(true);
                Ball44[1].SetActive(false);
                Ball44[2].SetActive(true);
                Ball44[3].SetActive(false);
            }
            else
            {
                Ball44[0].SetActive(false);
                Ball44[1].SetActive(true);
                Ball44[2].SetActive(false);
                Ball44[3].SetActive(true);
            }
        }
        else{
             // A fresh profile shows Ball44 as locked.
             Ball44[0].SetActive(false);
            Ball44[1].SetActive(true);
            Ball44[2].SetActive(false);
            Ball44[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball45 from "UnlockedBasic12Purple", with elements 0 and 2 for unlocked and 1 and 3
    /// otherwise.
    /// </summary>
    public void CheckBall45()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic12Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic12Purple") == 1)
            {
                Ball45[0].SetActive(true);
                Ball45[1].SetActive(false);
                Ball45[2].SetActive(true);
                Ball45[3].SetActive(false);
            }
            else
            {
                Ball45[0].SetActive(false);
                Ball45[1].SetActive(true);
                Ball45[2].SetActive(false);
                Ball45[3].SetActive(true);
            }
        }
        else{
             Ball45[0].SetActive(false);
            Ball45[1].SetActive(true);
            Ball45[2].SetActive(false);
            Ball45[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball46 from "UnlockedBasic12Yellow", the third slot of tier 12.
    /// </summary>
    public void CheckBall46()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic12Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic12Yellow") == 1)
            {
                Ball46[0].SetActive(true);
                Ball46[1].SetActive(false);
                Ball46[2].SetActive(true);
                Ball46[3].SetActive(false);
            }
            else
            {
                Ball46[0].SetActive(false);
                Ball46[1].SetActive(true);
                Ball46[2].SetActive(false);
                Ball46[3].SetActive(true);
            }
        }
        else{
             Ball46[0].SetActive(false);
            Ball46[1].SetActive(true);
            Ball46[2].SetActive(false);
            Ball46[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball47 from "UnlockedBasic12White", which closes tier 12.
    /// </summary>
    public void CheckBall47()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic12White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic12White") == 1)
            {
                Ball47[0].SetActive(true);
                Ball47[1].SetActive(false);
                Ball47[2].SetActive(true);
                Ball47[3].SetActive(false);
            }
            else
            {
                Ball47[0].SetActive(false);
                Ball47[1].SetActive(true);
                Ball47[2].SetActive(false);
                Ball47[3].SetActive(true);
            }
        }
        else{
             Ball47[0].SetActive(false);
            Ball47[1].SetActive(true);
            Ball47[2].SetActive(false);
            Ball47[3].SetActive(true);
        }


         
    }



        /// <summary>
        /// Sets Ball48 from "UnlockedBasic13Green". Tier 13 starts at 4*13-4 = 48.
        /// </summary>
        public void CheckBall48()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic13Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic13Green") == 1)
            {
                Ball48[0].SetActive(true);
                Ball48[1].SetActive(false);
                Ball48[2].SetActive(true);
                Ball48[3].SetActive(false);
            }
            else
            {
                Ball48[0].SetActive(false);
                Ball48[1].SetActive(true);
                Ball48[2].SetActive(false);
                Ball48[3].SetActive(true);
            }
        }
        else{
             // A missing key is handled the same as a stored non-1 value.
             Ball48[0].SetActive(false);
            Ball48[1].SetActive(true);
            Ball48[2].SetActive(false);
            Ball48[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball49 from "UnlockedBasic13Purple", with the same paired toggle.
    /// </summary>
    public void CheckBall49()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic13Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic13Purple") == 1)
            {
                Ball49[0].SetActive(true);
                Ball49[1].SetActive(false);
                Ball49[2].SetActive(true);
                Ball49[3].SetActive(false);
            }
            else
            {
                Ball49[0].SetActive(false);
                Ball49[1].SetActive(true);
                Ball49[2].SetActive(false);
                Ball49[3].SetActive(true);
            }
        }
        else{
             Ball49[0].SetActive(false);
            Ball49[1].SetActive(true);
            Ball49[2].SetActive(false);
            Ball49[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball50 from "UnlockedBasic13Yellow", at 48+2 = 50.
    /// </summary>
    public void CheckBall50()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic13Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic13Yellow") == 1)
            {
                Ball50[0].SetActive(true);
                Ball50[1].SetActive(false);
                Ball50[2].SetActive(true);
                Ball50[3].SetActive(false);
            }
            else
            {
                Ball50[0].SetActive(false);
                Ball50[1].SetActive(true);
                Ball50[2].SetActive(false);
                Ball50[3].SetActive(true);
            }
        }
        else{
             Ball50[0].SetActive(false);
            Ball50[1].SetActive(true);
            Ball50[2].SetActive(false);
            Ball50[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball51 from "UnlockedBasic13White", the last of tier 13.
    /// </summary>
    public void CheckBall51()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic13White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic13White") == 1)
            {
                Ball51[0].SetActive(true);
                Ball51[1].SetActive(false);
                Ball51[2].SetActive(true);
                Ball51[3].SetActive(false);
            }
            else
            {
                Ball51[0].SetActive(false);
                Ball51[1].SetActive(true);
                Ball51[2].SetActive(false);
                Ball51[3].SetActive(true);
            }
        }
        else{
             Ball51[0].SetActive(false);
            Ball51[1].SetActive(true);
            Ball51[2].SetActive(false);
            Ball51[3].SetActive(true);
        }


         
    }

  

    /// <summary>
    /// Sets Ball52 from "UnlockedBasic14Green". Tier 14 starts at 4*14-4 = 52.
    /// </summary>
    public void CheckBall52()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic14Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic14Green") == 1)
            {
                Ball52[0].SetActive(true);
                Ball52[1].SetActive(false);
                Ball52[2].SetActive(true);
                Ball52[3].SetActive(false);
            }
            else
            {
                Ball52[0].SetActive(false);
                Ball52[1].SetActive(true);
                Ball52[2].SetActive(false);
                Ball52[3].SetActive(true);
            }
        }
        else{
             // With no saved flag, Ball52 shows the locked pair.
             Ball52[0].SetActive(false);
            Ball52[1].SetActive(true);
            Ball52[2].SetActive(false);
            Ball52[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball53 from "UnlockedBasic14Purple". A stored 1 activates elements 0 and 2.
    /// </summary>
    public void CheckBall53()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic14Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic14Purple") == 1)
            {
                Ball53[0].SetActive(true);
                Ball53[1].SetActive(false);
                Ball53[2].SetActive(true);
                Ball53[3].SetActive(false);
            }
            else
            {
                Ball53[0].SetActive(false);
                Ball53[1].SetActive(true);
                Ball53[2].SetActive(false);
                Ball53[3].SetActive(true);
            }
        }
        else{
             Ball53[0].SetActive(false);
            Ball53[1].SetActive(true);
            Ball53[2].SetActive(false);
            Ball53[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball54 from "UnlockedBasic14Yellow", the third slot of tier 14.
    /// </summary>
    public void CheckBall54()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic14Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic14Yellow") == 1)
            {
                Ball54[0].SetActive(true);
                Ball54[1].SetActive(false);
                Ball54[2].SetActive(true);
                Ball54[3].SetActive(false);
            }
            else
            {
                Ball54[0].SetActive(false);
                Ball54[1].SetActive(true);
                Ball54[2].SetActive(false);
                Ball54[3].SetActive(true);
            }
        }
        else{
             Ball54[0].SetActive(false);
            Ball54[1].SetActive(true);
            Ball54[2].SetActive(false);
            Ball54[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball55 from "UnlockedBasic14White", which closes tier 14.
    /// </summary>
    public void CheckBall55()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic14White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic14White") == 1)
            {
                Ball55[0].SetActive(true);
                Ball55[1].SetActive(false);
                Ball55[2].SetActive(true);
                Ball55[3].SetActive(false);
            }
            else
            {
                Ball55[0].SetActive(false);
                Ball55[1].SetActive(true);
                Ball55[2].SetActive(false);
                Ball55[3].SetActive(true);
            }
        }
        else{
             Ball55[0].SetActive(false);
            Ball55[1].SetActive(true);
            Ball55[2].SetActive(false);
            Ball55[3].SetActive(true);
        }


         
    }


    /// <summary>
    /// Sets Ball56 from "UnlockedBasic15Green". Tier 15 starts at 4*15-4 = 56.
    /// </summary>
    public void CheckBall56()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic15Green"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic15Green") == 1)
            {
                Ball56[0].SetActive(true);
                Ball56[1].SetActive(false);
                Ball56[2].SetActive(true);
                Ball56[3].SetActive(false);
            }
            else
            {
                Ball56[0].SetActive(false);
                Ball56[1].SetActive(true);
                Ball56[2].SetActive(false);
                Ball56[3].SetActive(true);
            }
        }
        else{
             // A never-written key leaves Ball56 in its locked layout.
             Ball56[0].SetActive(false);
            Ball56[1].SetActive(true);
            Ball56[2].SetActive(false);
            Ball56[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball57 from "UnlockedBasic15Purple". Any stored value other than 1 counts as locked.
    /// </summary>
    public void CheckBall57()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic15Purple"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic15Purple") == 1)
            {
                Ball57[0].SetActive(true);
                Ball57[1].SetActive(false);
                Ball57[2].SetActive(true);
                Ball57[3].SetActive(false);
            }
            else
            {
                Ball57[0].SetActive(false);
                Ball57[1].SetActive(true);
                Ball57[2].SetActive(false);
                Ball57[3].SetActive(true);
            }
        }
        else{
             Ball57[0].SetActive(false);
            Ball57[1].SetActive(true);
            Ball57[2].SetActive(false);
            Ball57[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball58 from "UnlockedBasic15Yellow", at 56+2 = 58.
    /// </summary>
    public void CheckBall58()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic15Yellow"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic15Yellow") == 1)
            {
                Ball58[0].SetActive(true);
                Ball58[1].SetActive(false);
                Ball58[2].SetActive(true);
                Ball58[3].SetActive(false);
            }
            else
            {
                Ball58[0].SetActive(false);
                Ball58[1].SetActive(true);
                Ball58[2].SetActive(false);
                Ball58[3].SetActive(true);
            }
        }
        else{
             Ball58[0].SetActive(false);
            Ball58[1].SetActive(true);
            Ball58[2].SetActive(false);
            Ball58[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball59 from "UnlockedBasic15White", the last tiered ball.
    /// </summary>
    public void CheckBall59()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBasic15White"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBasic15White") == 1)
            {
                Ball59[0].SetActive(true);
                Ball59[1].SetActive(false);
                Ball59[2].SetActive(true);
                Ball59[3].SetActive(false);
            }
            else
            {
                Ball59[0].SetActive(false);
                Ball59[1].SetActive(true);
                Ball59[2].SetActive(false);
                Ball59[3].SetActive(true);
            }
        }
        else{
             Ball59[0].SetActive(false);
            Ball59[1].SetActive(true);
            Ball59[2].SetActive(false);
            Ball59[3].SetActive(true);
        }


         
    }

    /// <summary>
    /// Sets Ball60 from "UnlockedBlueberry1", the only key outside the "UnlockedBasic" naming. It
    /// uses the same layout: elements 0 and 2 when the value is 1, and elements 1 and 3 otherwise.
    /// </summary>
    public void CheckBall60()
    {
        if(ZPlayerPrefs.HasKey("UnlockedBlueberry1"))
        {
            if (ZPlayerPrefs.GetInt("UnlockedBlueberry1") == 1)
            {
                Ball60[0].SetActive(true);
                Ball60[1].SetActive(false);
                Ball60[2].SetActive(true);
                Ball60[3].SetActive(false);
            }
            else
            {
                Ball60[0].SetActive(false);
                Ball60[1].SetActive(true);
                Ball60[2].SetActive(false);
                Ball60[3].SetActive(true);
            }
        }
        else{
             // A missing key shows Ball60 as locked, just as for the tiered balls.
             Ball60[0].SetActive(false);
            Ball60[1].SetActive(true);
            Ball60[2].SetActive(false);
            Ball60[3].SetActive(true);
        }


         
    }







    /// <summary>
    /// Hides the not-enough-coins panel. It throws if NotEnoughCoinsYoGO was never assigned in the
    /// inspector.
    /// </summary>
    public void CloseNotEnoughCoinsYO()
	{
    NotEnoughCoinsYoGO.SetActive(false);
	}
    
    /// <summary>
    /// Hides the panel held in jibunGO. Like the coins handler, it only deactivates and never reads
    /// any prefs.
    /// </summary>
    public void CloseJibunMenu()
	{
    jibunGO.SetActive(false);
	}




}

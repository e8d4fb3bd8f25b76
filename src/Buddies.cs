/*
 * Loads a creature's attributes from a sheet row keyed by buddieID, picks the sprite and mask for
 * one of three evolution stages from its saved level, and paints them onto a GradientImage.
 * Instances outside the scroll list also read the saved evolution timer and run a one-second
 * countdown that drives the Animator flags "showclock" and "ready". EvolutionFX then applies the
 * new level and adds tank points. Other members add the creature to the Party, open the evolution
 * popup through BuddieEvolution, and copy the creature's look onto another GradientImage. buddieID
 * must be set before Start calls StartBuddie.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Google2u;
using System;
using UnityEngine.UI;

public class Buddies : MonoBehaviour {
    
    [Header ("Attributes")]
    public int buddylife;
    public int powerupID;
    public int poweruptimes;
    public string urlimage1;
    public string urlimage2;
    public string urlimage3;
    public string urlmaterial;
    public string urlimask1;
    public string urlimask2;
    public string urlimask3;
    public Color colorbuddy;
    public Color colorbuddy2;
    public string buddyname;

    public string buddieID;


    public float maskRange;
    public float clamp;
    public float grayIntensity;


    /// <summary>
    /// Levels where stages 2 and 3 begin. With 5 and 10, levels 1–4 show stage 1, levels 5–9 show
    /// stage 2, and levels from 10 up show stage 3.
    /// </summary>
    public int firstevolutionlevel;
    public int secondevolutionlevel;
    Party party;

    [Header("References")]
    public GradientImage charimage;
    public Sprite loadedimage;
    /// <summary>
    /// BuddiesManager sets this to true for list entries, and those entries skip CheckEvolution.
    /// </summary>
    public bool buddyscroll;
    public Material loadedmaterial;
    public Texture2D mask;
    public bool hasmorecolors;
    public Text buddyevolutionNextLevel;
    public Slider buddytimerslider;
    /// <summary>
    /// When true, ActiveBuddie leaves the object visible after it joins the party.
    /// </summary>
    public bool playerStats;
    GradientImage _newGradient;

    private void Start() {
        StartBuddie();    
    }

    /// <summary>
    /// Also finds the Party used by ActiveBuddie, so it must run before that call. Each int.Parse
    /// or float.Parse throws if its cell is not numeric, and float.Parse follows the current
    /// culture's decimal separator.
    /// </summary>
    public void StartBuddie() {

        party = FindObjectOfType<Party>();

        // With a null or empty id, no attributes are loaded and no look is applied, but non-scroll
        // instances still reach CheckEvolution.
        if (buddieID != null && buddieID != string.Empty) {
            buddylife = int.Parse(TrengaAtributos.Instance.GetRow(buddieID)._HP);
            powerupID = int.Parse(TrengaAtributos.Instance.GetRow(buddieID)._PowerupID);
            poweruptimes = int.Parse(TrengaAtributos.Instance.GetRow(buddieID)._PowerupTimes);
            urlimage1 = TrengaAtributos.Instance.GetRow(buddieID)._ImageUrl1;
            urlimage2 = TrengaAtributos.Instance.GetRow(buddieID)._ImageUrl2;
            urlimage3 = TrengaAtributos.Instance.GetRow(buddieID)._ImageUrl3;
            buddyname = TrengaAtributos.Instance.GetRow(buddieID)._Name;

            urlmaterial = TrengaAtributos.Instance.GetRow(buddieID)._MaterialUrl;
            urlimask1 = TrengaAtributos.Instance.GetRow(buddieID)._MaskUrl1;
            urlimask2 = TrengaAtributos.Instance.GetRow(buddieID)._MaskUrl2;
            urlimask3 = TrengaAtributos.Instance.GetRow(buddieID)._MaskUrl3;

            maskRange = float.Parse(TrengaAtributos.Instance.GetRow(buddieID)._MaskRange);
            clamp = float.Parse(TrengaAtributos.Instance.GetRow(buddieID)._Clamp);
            grayIntensity = float.Parse(TrengaAtributos.Instance.GetRow(buddieID)._GrayIntensity);

            colorbuddy = HexToColor(TrengaAtributos.Instance.GetRow(buddieID)._ColorBuddy);
            colorbuddy2 = HexToColor(TrengaAtributos.Instance.GetRow(buddieID)._Color2Buddy);

            firstevolutionlevel = int.Parse(TrengaAtributos.Instance.GetRow(buddieID)._Evolution_1);
            secondevolutionlevel = int.Parse(TrengaAtributos.Instance.GetRow(buddieID)._Evolution_2);

            // The look is applied last because BuddyEvolution reads every URL, threshold, color
            // and shader value filled in above.
            BuddyEvolution(SaveLoadTrenga.GetBuddyLevel(buddieID));
        }

        if(buddyscroll) {

        } else {
            CheckEvolution();
        }

    }

    /// <summary>
    /// Chooses the stage by level and loads its sprite and mask from Resources under "Characters/".
    /// For an owned creature it makes the Button interactable and disables the found GradientImage;
    /// otherwise that GradientImage is enabled. A level below 1 matches no branch, so the previous
    /// sprite and mask stay.
    /// </summary>
    public void BuddyEvolution(int _lv) {
        if (_lv >= 1 && _lv < firstevolutionlevel) {
            loadedimage = Resources.Load<Sprite>("Characters/" + urlimage1);
            mask = Resources.Load<Texture2D>("Characters/" + urlimask1);
            // Stage 1 looks only on this object, while stages 2 and 3 search this object and its
            // parents.
            GradientImage testing = transform.GetComponent<GradientImage>();
            if(testing != null) {
                if (SaveLoadTrenga.GetMyBuddies(buddieID)) {
                    transform.GetComponent<Button>().interactable = true;
                    testing.enabled = false;
                } else {
                    testing.enabled = true;
                }
            }
        } else if (_lv >= firstevolutionlevel && _lv < secondevolutionlevel) {
            loadedimage = Resources.Load<Sprite>("Characters/" + urlimage2);
            mask = Resources.Load<Texture2D>("Characters/" + urlimask2);
            var testing = GetComponentInParent<GradientImage>();
            if (testing != null) {
                if (SaveLoadTrenga.GetMyBuddies(buddieID)) {
                    transform.GetComponent<Button>().interactable = true;
                    testing.enabled = false;
                } else {
                    testing.enabled = true;
                }
            }
        } else if (_lv >= secondevolutionlevel) {
            loadedimage = Resources.Load<Sprite>("Characters/" + urlimage3);
            mask = Resources.Load<Texture2D>("Characters/" + urlimask3);
            var testing = GetComponentInParent<GradientImage>();
            if(testing !=null) {
                if(SaveLoadTrenga.GetMyBuddies(buddieID)) {
                    transform.GetComponent<Button>().interactable = true;
                    testing.enabled = false;
                } else {
                    testing.enabled = true;
                }
            }
        }

        // This runs for every level, after the stage branch. The material is the same for all
        // stages. UnloadUnusedAssets then frees assets that are no longer referenced, such as the
        // previous stage's sprite.
        charimage.sprite = loadedimage;
        loadedmaterial = Resources.Load<Material>("Characters/" + urlmaterial);
        charimage.material = loadedmaterial;
        charimage.mask = mask;
        charimage.m_Clamp = clamp;
        charimage.grayScale = true;
        charimage.m_grayIntensity = grayIntensity;
        charimage.m_maskRange = maskRange;
        charimage.color2 = colorbuddy2;
        charimage.color = colorbuddy;
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Shows the look for _nextLevel on another image. If _lv and _nextLevel fall in the same
    /// stage, it copies the current look through the two-argument overload; otherwise it loads the
    /// other stage's sprite and mask. For example, with thresholds 5 and 10, _lv 4 and _nextLevel 5
    /// loads urlimage2. It reuses loadedmaterial, so BuddyEvolution must have run first. The
    /// parameter hides the field of the same name.
    /// </summary>
    public void ONBuddyEvolution(int _lv, int _nextLevel, GradientImage _newGradient) {
        if(_nextLevel >= 1 && _nextLevel < firstevolutionlevel && _lv >= 1 && _lv < firstevolutionlevel) {
            ONBuddyEvolution(_lv, _newGradient);
        } else if(_nextLevel >= firstevolutionlevel && _nextLevel < secondevolutionlevel && _lv >= firstevolutionlevel && _lv < secondevolutionlevel) {
            ONBuddyEvolution(_lv, _newGradient);
        } else if(_nextLevel >= secondevolutionlevel && _lv >= secondevolutionlevel) {
            ONBuddyEvolution(_lv, _newGradient);
        } else {
            // These start as the current sprite and mask, so a _nextLevel below 1 keeps them.
            Sprite _newsprite = loadedimage;
            Texture2D _newmask = mask;

            if (_nextLevel >= 1 && _nextLevel < firstevolutionlevel) {
                _newsprite = Resources.Load<Sprite>("Characters/" + urlimage1);
                _newmask = Resources.Load<Texture2D>("Characters/" + urlimask1);
            } else if (_nextLevel >= firstevolutionlevel && _nextLevel < secondevolutionlevel) {
                _newsprite = Resources.Load<Sprite>("Characters/" + urlimage2);
                _newmask = Resources.Load<Texture2D>("Characters/" + urlimask2);
            } else if (_nextLevel >= secondevolutionlevel) {
                _newsprite = Resources.Load<Sprite>("Characters/" + urlimage3);
                _newmask = Resources.Load<Texture2D>("Characters/" + urlimask3);
            }

            _newGradient.sprite = _newsprite;
            _newGradient.material = loadedmaterial;
            _newGradient.mask = _newmask;
            _newGradient.m_Clamp = clamp;
            _newGradient.grayScale = true;
            _newGradient.m_grayIntensity = grayIntensity;
            _newGradient.m_maskRange = maskRange;
            _newGradient.color2 = colorbuddy2;
            _newGradient.color = colorbuddy;
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Copies whatever stage BuddyEvolution last loaded, without loading or unloading any assets.
    /// </summary>
    public void ONBuddyEvolution(int _lv, GradientImage _newGradient) {
        _newGradient.sprite = loadedimage;
        _newGradient.material = loadedmaterial;
        _newGradient.mask = mask;
        _newGradient.m_Clamp = clamp;
        _newGradient.grayScale = true;
        _newGradient.m_grayIntensity = grayIntensity;
        _newGradient.m_maskRange = maskRange;
        _newGradient.color2 = colorbuddy2;
        _newGradient.color = colorbuddy;
    }

    
    /// <summary>
    /// Until the evolution tutorial step is triggered, the popup opens only when three conditions
    /// hold: the player has enough coins for the level 2 cost, at least one pearl, and no creature
    /// above level 1. In that case it also turns off the tank manager's buddy tutorial. After that
    /// step it always opens.
    /// </summary>
    public void PopupEvolution() {

        if (!SaveLoadTrenga.GetTutorialTriggered((int)TutorialStep.BuddieEvolution)) {
            var _Lv2Cost = int.Parse(BuddieEvolutionSheet.Instance.GetRow(BuddieEvolutionSheet.rowIds.evolutionLv_2)._cost);
            bool _nextEvolution = false;
            // Checks ids char_1_1 through char_5_5, the same grid BuddiesManager builds. The break
            // leaves only the inner loop, but the flag stays true.
            for(int r = 1; r < 6; r++) {
                for(int c = 1; c < 6; c++) {
                    if(SaveLoadTrenga.GetBuddyLevel("char_"+r+"_"+c) > 1) {
                        _nextEvolution = true;
                        break;
                    }
                }
            }

            if (SaveLoadTrenga.GetCoins() >= _Lv2Cost && !_nextEvolution && SaveLoadTrenga.GetPearl() >= 1) {
                TanksManager _tankManager = FindObjectOfType<TanksManager>();
                _tankManager.DisableBuddyTutorial();
                BuddieEvolution _evolution = FindObjectOfType<BuddieEvolution>();
                _evolution.ReceiveBuddieInfo(this);
                AudioSFX.instance.Click2();
            }
        } else {
            BuddieEvolution _evolution = FindObjectOfType<BuddieEvolution>();
            _evolution.ReceiveBuddieInfo(this);
            AudioSFX.instance.Click2();
        }
    }
    

    /// <summary>
    /// Runs only when a timer is saved for buddieID. It builds "now" from the local clock plus the
    /// SupremeTimer offsets for each field. BuddieEvolution.Timer then reports the result: true
    /// sets "ready", and false shows the clock and starts the slider countdown. Both coroutines run
    /// on this MonoBehaviour, so they stop if the object is deactivated.
    /// </summary>
    public void CheckEvolution() {
        string _buddievotime = SaveLoadTrenga.GetBuddyEvolutionTimer(buddieID);
        if (_buddievotime != null) {
            int _sec = System.Math.Abs(System.DateTime.Now.Second + SupremeTimer.instance._sec);
            if(_sec >= 60) {
                _sec -= 60;
            }
            // Each summed part must stay within its calendar range, or the DateTime constructor
            // throws.
            DateTime _now = new DateTime(
            System.Math.Abs(DateTime.Now.Year + SupremeTimer.instance._yr), //Year 
                System.Math.Abs(DateTime.Now.Month + SupremeTimer.instance._mnth), //Month
                System.Math.Abs(DateTime.Now.Day + SupremeTimer.instance._day), //Day
                System.Math.Abs(DateTime.Now.Hour + SupremeTimer.instance._hour), //Hour
                System.Math.Abs(DateTime.Now.Minute + SupremeTimer.instance._min), //Minute
                _sec); //Second

            BuddieEvolution _evolutionTimer = FindObjectOfType<BuddieEvolution>();
            StartCoroutine(_evolutionTimer.Timer(_now, buddieID, (value) => {
                if (value) {
                    transform.GetComponent<Animator>().SetBool("ready", true);
                } else {
                    transform.GetComponent<Animator>().SetBool("showclock", true);
                    StartCoroutine(Timer());
                }
            }));
        }
    }

    /// <summary>
    /// Clears the ready and clock flags, plays levelup and reapplies the look for the saved level.
    /// Tank points depend on the level: exactly firstevolutionlevel adds 1, exactly
    /// secondevolutionlevel adds 1.3, and any other level adds 0.1. The PlayerPrefs key is deleted
    /// last, after all the level reads.
    /// </summary>
    public void EvolutionFX() {
        transform.GetComponent<Animator>().SetBool("ready", false);
        transform.GetComponent<Animator>().SetBool("showclock", false);
        transform.GetComponent<Animator>().SetBool("levelup", true);
        BuddyEvolution(SaveLoadTrenga.GetBuddyLevel(buddieID));
        buddyevolutionNextLevel.text = "LV " + SaveLoadTrenga.GetBuddyLevel(buddieID);
        //add buddie tank points
        if(SaveLoadTrenga.GetBuddyLevel(buddieID) == firstevolutionlevel) {
            SaveLoadTrenga.SetBuddiesTankPoints(1f);
        } else if (SaveLoadTrenga.GetBuddyLevel(buddieID) == secondevolutionlevel) {
            SaveLoadTrenga.SetBuddiesTankPoints(1.3f);
        } else {
            SaveLoadTrenga.SetBuddiesTankPoints(0.1f);
        }
        
        if (!SaveLoadTrenga.GetTutorialTriggered((int)TutorialStep.BuddieEvolution)) {
            TanksManager _tankManager = FindObjectOfType<TanksManager>();
            _tankManager.TutorialBuddiePart3();
        }
        PlayerPrefs.DeleteKey("Trenga_evolution_" + buddieID); 
    }
    /// <summary>
    /// Requires a saved timer string that DateTime.Parse accepts. The slider's maximum is the
    /// remaining hours, minutes and seconds in seconds; for example, 1h 2m 5s gives
    /// 3600+120+5=3725. Each second it advances the local _now and the slider by one and stops once
    /// _now reaches the end time. The slider value is not reset here.
    /// </summary>
    public IEnumerator Timer() {
        int _sec = System.Math.Abs(System.DateTime.Now.Second + SupremeTimer.instance._sec);
        if(_sec >= 60) {
            _sec -= 60;
        }
       DateTime _now = new DateTime(
            System.Math.Abs(DateTime.Now.Year + SupremeTimer.instance._yr), //Year 
            System.Math.Abs(DateTime.Now.Month + SupremeTimer.instance._mnth), //Month
            System.Math.Abs(DateTime.Now.Day + SupremeTimer.instance._day), //Day
            System.Math.Abs(DateTime.Now.Hour + SupremeTimer.instance._hour), //Hour
            System.Math.Abs(DateTime.Now.Minute + SupremeTimer.instance._min), //Minute
            _sec); //Second
        var _evotime = DateTime.Parse(SaveLoadTrenga.GetBuddyEvolutionTimer(buddieID));
        float seconds = _evotime.Subtract(_now).Hours * 3600 + _evotime.Subtract(_now).Minutes * 60 + _evotime.Subtract(_now).Seconds;
        buddytimerslider.maxValue = seconds;
        while (true) {
            yield return new WaitForSeconds(1);
            // While the saved timer is missing, the loop keeps waiting without advancing _now or
            // the slider.
            if (SaveLoadTrenga.GetBuddyEvolutionTimer(buddieID) != null) {
                _now = _now.AddSeconds(1);
                buddytimerslider.value++;
                if (_now >= _evotime) {
                    transform.GetComponent<Animator>().SetBool("showclock", false);
                    transform.GetComponent<Animator>().SetBool("ready", true);
                    break;
                }
            }
        }
    }

  
    /// <summary>
    /// Uses the party found in StartBuddie. FindObjectOfType returns null when no Feedbackfx
    /// exists, so the ClearFX call needs one in the scene.
    /// </summary>
    public void ActiveBuddie() {
        party.EntryParty(this);
        if(!playerStats) {
            gameObject.SetActive(false);
        }
        Feedbackfx _feedback = FindObjectOfType<Feedbackfx>();
        _feedback.ClearFX();
        AudioSFX.instance.Click2();

    }

    /// <summary>
    /// Only shows the object again and plays a click; it does not touch the party.
    /// </summary>
    public void DesactiveBuddie() {
        gameObject.SetActive(true);
        AudioSFX.instance.Click1();
    }

    //Converte um codigo Hex para Cor RGB
    Color32 HexToColor(string hex) {
        // Expects at least six hex digits RRGGBB with no '#'. For example, "FF8000" gives
        // 255,128,0, and alpha is always 255. A shorter string makes Substring throw.
        byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        return new Color32(r, g, b, 0xff);
    }

    /// <summary>
    /// Splits the _ColorBuddy cell on commas, so "255,128,0" becomes {255,128,0}. A value above 255
    /// or a non-number makes byte.Parse throw.
    /// </summary>
    byte[] StringToByte() {
        var str = TrengaAtributos.Instance.GetRow(buddieID)._ColorBuddy;

        string[] tempData = str.Split(',');
        byte[] data = new byte[tempData.Length];
        for (int i = 0; i < data.Length; i++) {
            data[i] = byte.Parse(tempData[i]);
        }

        return data;
    }
}

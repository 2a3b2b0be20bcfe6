/*
 * Runs one level of a driving scene in which an object, truckk, is placed with a start marker and
 * a finish marker. On load, Start reads the chosen level number for each mode from levelselection.
 * For levels 1 to 20 it sets Countdown.timeLeft and gives the truck and both markers fixed local
 * positions and rotations. Each frame, Update applies the sound setting from PlayerPrefs, opens or
 * closes the pause panel on Escape, and schedules the game-over screen once the countdown is at or
 * below zero. Pause and game over both set Time.timeScale to 0, hide the HUD and disable the
 * AudioSources they find, and resume reverses this. UI buttons call restart, nextlevel or home;
 * nextlevel writes the bool and unlock keys to PlayerPrefs and loads scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, Start runs once when the scene's instance becomes active, and Update runs
/// every frame after that.
/// </summary>
public class guiscript : MonoBehaviour
{
    /// <summary>
    /// These are scene objects assigned in the Inspector. Start moves truckk, startpoint and
    /// finalpoint; pause, resume and gameoverr show or hide the two panels and pausebutton.
    /// </summary>
    public GameObject pausepanel, pausebutton, truckk, startpoint, finalpoint, gameoverpanel;
    /// <summary>
    /// Start sets at most one of these from the scene name, through an if/else-if chain, and all
    /// three stay false if the name matches none. nextlevel uses them to choose which level counter
    /// to advance and which unlock key to raise.
    /// </summary>
    private bool cargotruck, citytruck, bonustruck;
    /// <summary>
    /// These are copies of levelselection.levelselected1, levelselected2 and levelselected3 taken
    /// in Start. A value from 1 to 20 selects a fixed layout; any other value, such as 0, leaves
    /// the scene's own placement and Countdown.timeLeft untouched.
    /// </summary>
    private int cargomode, citymode, bonusmode;

    /// <summary>
    /// gameoverr, pause and resume each refill this with a new FindObjectsOfType search, so it
    /// holds the sources found at that moment, not those found at load.
    /// </summary>
    AudioSource[] audiosources;
    private int second;
    /// <summary>
    /// Because this field is static, its value survives scene loads; Start and nextlevel both set
    /// it back to 0.
    /// </summary>
    public static int minute;

    float sec = 60f, min = 60f;
    public Text showtime;

    /// <summary>
    /// True only between a call to pause and the next call to resume. Update reads it to decide
    /// whether Escape pauses or resumes.
    /// </summary>
    private bool ispause;
    /// <summary>
    /// gameoverr sets this static to true, so Escape cannot open the pause panel over the game-over
    /// panel. Start, restart, nextlevel and home clear it.
    /// </summary>
    public static bool notpause;
    /// <summary>
    /// This is the HUD root. pause and gameoverr hide it; Start and resume show it.
    /// </summary>
    public GameObject hud1;
    /// <summary>
    /// Only nextlevel sets this to true, and Start clears it. Because it is static, the true value
    /// is still present after the scene index 1 load that nextlevel begins.
    /// </summary>
    public static bool isnext;



    void Start()
    {
        // Each scene that runs this Start clears bool1 to bool3. So a flag that nextlevel sets
        // lasts only until the next scene using this script starts.
        PlayerPrefs.SetInt("bool1", 0);
        PlayerPrefs.SetInt("bool2", 0);
        PlayerPrefs.SetInt("bool3", 0);


        // Static fields and the time scale survive scene loads, so they are reset here. Without
        // this, a paused or game-over state from the previous scene would carry over.
        isnext = false;
        minute = 0;
        notpause = false;
        Time.timeScale = 1;
        // The HUD is shown at load because pause and gameoverr are the only places in this class
        // that hide it.
        hud1.SetActive(true);
        ispause = false;
        // The names are compared as exact strings with the active scene's name. If a scene is
        // renamed, none of the three flags is set and nextlevel no longer advances any counter.
        if (Application.loadedLevelName == "cargotruckmode")
        {
            cargotruck = true;
        }
        else if (Application.loadedLevelName == "citytruckmode")
        {
            citytruck = true;
        }
        else if (Application.loadedLevelName == "bonustruckmode")
        {
            bonustruck = true;
        }

        // All three counters are read whatever the mode. The three chains below are separate if
        // statements, so every counter holding 1 to 20 applies its layout. When more than one
        // does, the later chain overwrites the earlier one: bonus over city, and city over cargo.
        cargomode = levelselection.levelselected1;
        citymode = levelselection.levelselected2;
        bonusmode = levelselection.levelselected3;

        // Level 1 is a separate if, and the chain from level 2 onward is a new if/else-if. Because
        // cargomode holds a single value, at most one branch in this block runs either way.
        if (cargomode == 1)
        {
            // Each branch sets the countdown first and then places three objects. localPosition
            // and localEulerAngles are relative to each object's parent, so the numbers depend on
            // how the scene is parented. In the cargo and bonus branches the truck is placed
            // slightly higher in Y than startpoint.
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(164.73f,53.2f,39.4f);
            // Here only the Y angle is set, which turns the truck about the vertical axis to give
            // its heading.
            truckk.transform.localEulerAngles = new Vector3(0,129.125f,0);
            startpoint.transform.localPosition = new Vector3(159.29f,51.5f,44.8f);
            // An X angle of 273.8 is close to 270, and 270 is the same turn as -90 about X. Every
            // marker rotation in this method uses an X near 270 or near -90.
            startpoint.transform.localEulerAngles = new Vector3(273.8f,110.788f,286.64f);
            finalpoint.transform.localPosition = new Vector3(-201.45f,51.33f,114.3f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,309.7f,0);
        }
        // Level 2 reverses level 1. It starts at (-201.45, 51.33, 115.4), next to level 1's finish
        // at (-201.45, 51.33, 114.3), and ends at level 1's start point (159.29, 51.5, 44.8).
        if (cargomode == 2)
        {
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(-206.24f,53f, 110.01f);
            truckk.transform.localEulerAngles = new Vector3(0,220.891f, 0);
            startpoint.transform.localPosition = new Vector3(-201.45f,51.33f, 115.4f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f, 135.47f,0);
            finalpoint.transform.localPosition = new Vector3(159.29f,51.5f, 44.8f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,-76.7f, 286.34f);
        }
        else if (cargomode == 3)
        {
            // Level 3 repeats level 1's route with two changes: the truck is 0.54 higher (53.74
            // against 53.2) and the finish marker is one unit lower (50.33 against 51.33).
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(164.73f,53.74f,39.4f);
            truckk.transform.localEulerAngles = new Vector3(0,129.125f,0);
            startpoint.transform.localPosition = new Vector3(159.29f,51.5f,44.8f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f,110.788f,286.64f);
            finalpoint.transform.localPosition = new Vector3(-201.45f,50.33f,114.3f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,309.7f,0);
        }
        else if (cargomode == 4)
        {
            // Level 4 starts the truck near level 2's spawn, facing 52.5 degrees instead of
            // 220.891, and runs to a finish near (-363.56, 54.07, 295.44).
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.56f,54.07f, 295.44f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.27f,286.34f);
        }
        else if (cargomode == 5)
        {
            // Level 5 uses level 4's truck and start values. Only the finish changes: it moves to
            // (-363.98, 54, 295.67) and its Z angle becomes 276.082.
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.98f,54f, 295.67f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f, 263.27f, 276.082f);
        }
        else if (cargomode == 6)
        {
            // Level 6 reverses the route of levels 4 and 5. It starts near their finish and ends
            // at (-209.07, 51.09, 108.94), which matches their start in X and Z but is lower in Y.
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(-357.24f,56.5f, 295.27f);
            truckk.transform.localEulerAngles = new Vector3(0,104.595f, 0);
            startpoint.transform.localPosition = new Vector3(-364.98f,54.12f, 294.85f);
            startpoint.transform.localEulerAngles = new Vector3(273.799f, -96.729f, 276.82f);
            finalpoint.transform.localPosition = new Vector3(-209.07f,51.09f, 108.94f);
            finalpoint.transform.localEulerAngles = new Vector3(270f, 242.8f,273.7f);
        }
        else if (cargomode == 7)
        {
            // Level 7 gets 180, the only cargo level above 150. Levels 1 to 6 and 8 to 10 use 150,
            // 11 to 15 use 130, and 16 to 20 use 120.
            Countdown.timeLeft = 180;
            truckk.transform.localPosition = new Vector3(-375.52f,56.81f, 292.21f);
            truckk.transform.localEulerAngles = new Vector3(0,253.6f, 0);
            startpoint.transform.localPosition = new Vector3(-366.98f,54.12f, 294.85f);
            startpoint.transform.localEulerAngles = new Vector3(273.799f, -96.729f, 276.82f);
            finalpoint.transform.localPosition = new Vector3(-50.42f,51.05f, 363.8f);
            // A finish X angle of -87.6 is the same turn as 272.4, which is the start X that level
            // 8 uses below.
            finalpoint.transform.localEulerAngles = new Vector3(-87.6f, 0, 21.52f);
        }
        else if (cargomode == 8)
        {
            Countdown.timeLeft = 150;
            // Level 8 starts at (-51.42, 51.03, 363.8), one unit from level 7's finish at (-50.42,
            // 51.05, 363.8), and heads back toward the area where level 7 began.
            truckk.transform.localPosition = new Vector3(-60.39f,54.1f, 367.22f);
            truckk.transform.localEulerAngles = new Vector3(0,301.28f, 0);
            startpoint.transform.localPosition = new Vector3(-51.42f,51.03f, 363.8f);
            startpoint.transform.localEulerAngles = new Vector3(272.4f, 0, 21.52f);
            finalpoint.transform.localPosition = new Vector3(-351.55f,53.86f, 292.42f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.239f, 124.639f);
        }
        else if (cargomode == 9)
        {
            Countdown.timeLeft = 150;
            // Levels 9 and 10 form an out-and-back pair. Level 9 ends near (421.79, 51.51,
            // 201.93), and level 10 starts next to that point and ends near level 9's start.
            truckk.transform.localPosition = new Vector3(-100.12f,54.2f, 374.03f);
            truckk.transform.localEulerAngles = new Vector3(0,84.863f, 0);
            startpoint.transform.localPosition = new Vector3(-107.95f,51.99f, 373.68f);
            startpoint.transform.localEulerAngles = new Vector3(272.399f, 13.44f, 346.19f);
            finalpoint.transform.localPosition = new Vector3(421.79f,51.51f, 201.93f);
            finalpoint.transform.localEulerAngles = new Vector3(274.03f,32.221f, 303.21f);
        }
        else if (cargomode == 10)
        {
            Countdown.timeLeft = 150;
            truckk.transform.localPosition = new Vector3(417.3f,54.6f, 199f);
            truckk.transform.localEulerAngles = new Vector3(0,243.47f, 0);
            startpoint.transform.localPosition = new Vector3(426.09f,51.35f, 203.52f);
            startpoint.transform.localEulerAngles = new Vector3(274.033f,32.221f, 303.219f);
            finalpoint.transform.localPosition = new Vector3(-106.87f,51.02f, 373.09f);
            finalpoint.transform.localEulerAngles = new Vector3(272.399f,186.8f, 346.193f);
        }
        else if (cargomode == 11)
        {
            // Level 11 uses the same finish marker values as level 10, but starts from a new point
            // near (-3.966, 51.192, 44.96).
            Countdown.timeLeft = 130;
            truckk.transform.localPosition = new Vector3(-11.45f,54f, 45.02f);
            truckk.transform.localEulerAngles = new Vector3(0,277.684f, 0);
            startpoint.transform.localPosition = new Vector3(-3.966f,51.192f, 44.96f);
            startpoint.transform.localEulerAngles = new Vector3(271.7f, 0, 0);
            finalpoint.transform.localPosition = new Vector3(-106.87f,51.02f, 373.09f);
            finalpoint.transform.localEulerAngles = new Vector3(272.399f,186.8f, 346.193f);
        }
        else if (cargomode == 12)
        {
            Countdown.timeLeft = 130;
            truckk.transform.localPosition = new Vector3(-253.52f,54f,102.65f);
            truckk.transform.localEulerAngles = new Vector3(0,231.635f,0);
            startpoint.transform.localPosition = new Vector3(-246.27f,51.66f,108.88f);
            startpoint.transform.localEulerAngles = new Vector3(274.54f,124.3f,20.44f);
            finalpoint.transform.localPosition = new Vector3(-470.03f,51f,289.14f);
            finalpoint.transform.localEulerAngles = new Vector3(272.9f,85.7f,180);
        }
        else if (cargomode == 13)
        {
            Countdown.timeLeft = 130;
            truckk.transform.localPosition = new Vector3(-462.62f,54.51f,418.47f);
            // The truck here also has small X and Z angles. A Z of 360 is the same as 0, so only
            // the 355.01 X tilt adds to the heading.
            truckk.transform.localEulerAngles = new Vector3(355.01f,47.43f,360);
            startpoint.transform.localPosition = new Vector3(-468.31f,51.51f,413.88f);
            startpoint.transform.localEulerAngles = new Vector3(270,324.63f,0);
            finalpoint.transform.localPosition = new Vector3(-256.83f,51.51f,286.85f);
            finalpoint.transform.localEulerAngles = new Vector3(273.309f,159.719f,310.68f);
        }
        else if (cargomode == 14)
        {
            Countdown.timeLeft = 130;
            truckk.transform.localPosition = new Vector3(-282.24f,60.5f,199.9f);
            truckk.transform.localEulerAngles = new Vector3(0,89.1f,0);
            startpoint.transform.localPosition = new Vector3(-295.24f,56.5f,201.2f);
            startpoint.transform.localEulerAngles = new Vector3(271.3f,183.4f,180);
            finalpoint.transform.localPosition = new Vector3(28.1f,51.7f,11.5f);
            finalpoint.transform.localEulerAngles = new Vector3(273.3f,309.2f,136.45f);
        }
        else if (cargomode == 15)
        {
            Countdown.timeLeft = 130;
            truckk.transform.localPosition = new Vector3(-328f,53.72f,110f);
            // This truck rotation includes a slight tilt (X 358, Z 2.9583) as well as the 353.4
            // heading.
            truckk.transform.localEulerAngles = new Vector3(358f,353.4f,2.9583f);
            startpoint.transform.localPosition = new Vector3(-326.33f,51.42f,102.29f);
            startpoint.transform.localEulerAngles = new Vector3(270f,82.85f,0);
            finalpoint.transform.localPosition = new Vector3(-489.54f,51.28f,383f);
            finalpoint.transform.localEulerAngles = new Vector3(270,280,0);
        }
        else if (cargomode == 16)
        {
            // Levels 16 to 20 repeat earlier layouts with the shorter 120 countdown. Level 16
            // matches level 2, 17 matches 4, 18 and 19 both match 5, and 20 matches 8.
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-206.24f,53f, 110.01f);
            truckk.transform.localEulerAngles = new Vector3(0,220.891f, 0);
            startpoint.transform.localPosition = new Vector3(-201.45f,51.33f, 115.4f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f, 135.47f,0);
            finalpoint.transform.localPosition = new Vector3(159.29f,51.5f, 44.8f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,-76.7f, 286.34f);
        }
        else if (cargomode == 17)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.56f,54.07f, 295.44f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.27f,286.34f);
        }
        else if (cargomode == 18)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.98f,54f, 295.67f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f, 263.27f, 276.082f);
        }
        else if (cargomode == 19)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.98f,54f, 295.67f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f, 263.27f, 276.082f);
        }
        else if (cargomode == 20)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-60.39f,54.1f, 367.22f);
            truckk.transform.localEulerAngles = new Vector3(0,301.28f, 0);
            startpoint.transform.localPosition = new Vector3(-51.42f,51.03f, 363.8f);
            startpoint.transform.localEulerAngles = new Vector3(272.4f, 0, 21.52f);
            finalpoint.transform.localPosition = new Vector3(-351.55f,53.86f, 292.42f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.239f, 124.639f);
        }


        // The city chain is a separate if, so it is checked even when a cargo branch has already
        // run. Its coordinates cover a different area, with X from about -3863 to 878 and Z from
        // about -2295 to -270.
        if (citymode == 1)
        {
            // City countdowns are 180 for levels 1 to 7 and 10, 200 for 8 and 9, 160 for 11 to 15,
            // 140 for 16 to 19, and 120 for 20.
            Countdown.timeLeft = 180;
		truckk.transform.localPosition = new Vector3(-3863.36f,63.757f, -274.19f);
		truckk.transform.localEulerAngles = new Vector3(0, -117.9f,0);
		startpoint.transform.localPosition = new Vector3(-3855.5f,62.6f, -270f);
		startpoint.transform.localEulerAngles = new Vector3(272, 333.07f,0);
		// In the city branches the truck sits about one to three units above the start marker in
		// Y. The markers use the X angle 270 (or 272 here), with the heading carried in Y.
		finalpoint.transform.localPosition = new Vector3(-3315.36f,61.77f, -885.67f);
		finalpoint.transform.localEulerAngles = new Vector3(270, -100.57f, 0);
        }
        else if (citymode == 2)
        {
            Countdown.timeLeft = 180;
		// Level 2 reverses level 1. It starts at (-3315.3, 61.77, -885.67), next to level 1's
		// finish, and ends at level 1's start point (-3855.5, -270) in X and Z.
		truckk.transform.localPosition = new Vector3(-3311.8f,64.14f, -894.23f);
		truckk.transform.localEulerAngles = new Vector3(0, 167.07f,0);
		startpoint.transform.localPosition = new Vector3(-3315.3f,61.77f, -885.67f);
		startpoint.transform.localEulerAngles = new Vector3(270, 259.42f,0);
		finalpoint.transform.localPosition = new Vector3(-3855.5f,62.45f, -270f);
		finalpoint.transform.localEulerAngles = new Vector3(270,333.02f, 0);
        }
        else if (citymode == 3)
        {
            Countdown.timeLeft = 180;
		// Level 3 uses level 2's start marker values, but the truck faces 348.26 instead of
		// 167.07, about 181 degrees around. It then heads to a new finish near (-2798.5, -397.51).
		truckk.transform.localPosition = new Vector3(-3316.27f,64.147f, -878.6f);
		truckk.transform.localEulerAngles = new Vector3(0, 348.26f, 0);
		startpoint.transform.localPosition = new Vector3(-3315.3f,61.77f, -885.67f);
		startpoint.transform.localEulerAngles = new Vector3(270, 259.42f,0);
		finalpoint.transform.localPosition = new Vector3(-2798.5f,61.76f, -397.51f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 340f, 0);
        }
        else if (citymode == 4)
        {
            Countdown.timeLeft = 180;
		// Level 4 reverses level 3, from near (-2800.3, -397.51) back to near (-3316, -888.71).
		truckk.transform.localPosition = new Vector3(-2808.38f,64.06f, -399.9f);
		truckk.transform.localEulerAngles = new Vector3(0, 252.6f, 0);
		startpoint.transform.localPosition = new Vector3(-2800.3f,61.77f, -397.51f);
		startpoint.transform.localEulerAngles = new Vector3(270, 340f, 0);
		finalpoint.transform.localPosition = new Vector3(-3316f,61.76f, -888.71f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 73.304f, 0);
        }
        else if (citymode == 5)
        {
            Countdown.timeLeft = 180;
		// Level 5 starts from almost the same spot as level 4, with the marker Y angle at 350
		// instead of 340, and runs to (-1438.8, 62.02, -729.7).
		truckk.transform.localPosition = new Vector3(-2793f,64.06f, -397.6f);
		truckk.transform.localEulerAngles = new Vector3(0, 74.818f, 0);
		startpoint.transform.localPosition = new Vector3(-2800f,61.77f, -399.59f);
		startpoint.transform.localEulerAngles = new Vector3(270, 350f, 0);
		finalpoint.transform.localPosition = new Vector3(-1438.8f,62.02f ,-729.7f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 236.4f, 0);
        }
        else if (citymode == 6)
        {
            Countdown.timeLeft = 180;
		// Levels 6 and 7 both start at level 5's finish marker. They differ in truck position and
		// heading, and level 6 ends near (-1820.4, -351.59) while level 7 ends near (-936.21,
		// -1178.5).
		truckk.transform.localPosition = new Vector3(-1434f,63.89f ,-737.1f);
		truckk.transform.localEulerAngles = new Vector3(0, 148.63f, 0);
		startpoint.transform.localPosition = new Vector3(-1438.8f,62.02f ,-729.7f);
		startpoint.transform.localEulerAngles = new Vector3(270, 236.4f, 0);
		finalpoint.transform.localPosition = new Vector3(-1820.4f,62.4f ,-351.59f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 234, 0);
        }
        else if (citymode == 7)
        {
            Countdown.timeLeft = 180;
		truckk.transform.localPosition = new Vector3(-1442.56f,63.89f ,-723.5f);
		truckk.transform.localEulerAngles = new Vector3(0, 325.67f, 0);
		startpoint.transform.localPosition = new Vector3(-1438.8f,62 ,-729.7f);
		startpoint.transform.localEulerAngles = new Vector3(270, 236.4f, 0);
		finalpoint.transform.localPosition = new Vector3(-936.21f,61.77f ,-1178.5f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 65f,  121.62f);
        }
        else if (citymode == 8)
        {
            Countdown.timeLeft = 200;
		truckk.transform.localPosition = new Vector3(-926.9f,65.16f , -1178.56f);
		truckk.transform.localEulerAngles = new Vector3(0, 86.277f, 0);
		startpoint.transform.localPosition = new Vector3(-936.21f,61.77f , -1178.5f);
		// An X angle of -90 with the other angles at 0 is the same turn as the (270, 0, 0) that
		// level 10 gives this point as a finish.
		startpoint.transform.localEulerAngles = new Vector3(-90, 0,0);
		finalpoint.transform.localPosition = new Vector3(-1438.8f,62.02f , -729.7f);
		// A Z angle of 360 is the same as 0.
		finalpoint.transform.localEulerAngles = new Vector3(270, 49.4f, 360);
        }
        else if (citymode == 9)
        {
            Countdown.timeLeft = 200;
		truckk.transform.localPosition = new Vector3(-945.7f,65.16f , -1179.14f);
		truckk.transform.localEulerAngles = new Vector3(0, 268.9f, 0);
		startpoint.transform.localPosition = new Vector3(-936.21f,61.77f , -1178.5f);
		startpoint.transform.localEulerAngles = new Vector3(-90, 0,0);
		// Integer literals such as -857 and 62 convert to float implicitly for the Vector3
		// constructor, so they behave the same as -857f and 62f.
		finalpoint.transform.localPosition = new Vector3(-857,62 , -1951);
		finalpoint.transform.localEulerAngles = new Vector3(270, 353.47f, 0);
        }
        else if (citymode == 10)
        {
            Countdown.timeLeft = 180;
		// Levels 10 to 14 form out-and-back pairs. Level 10 returns from level 9's finish, 11 and
		// 12 travel between (-857, -1951) and (-21.64, -1784.7), and 13 and 14 travel between that
		// point and (873.7, -2295.4).
		truckk.transform.localPosition = new Vector3(-864.9f,64.3f , -1951f);
		truckk.transform.localEulerAngles = new Vector3(0, 266f, 0);
		startpoint.transform.localPosition = new Vector3(-857f,62 , -1951f);
		startpoint.transform.localEulerAngles = new Vector3(270, 353.47f,0);
		finalpoint.transform.localPosition = new Vector3(-936.21f,61.77f , -1178.5f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 0, 0);
        }
        else if (citymode == 11)
        {
            Countdown.timeLeft = 160;
		truckk.transform.localPosition = new Vector3(-849.4f,63.93f , -1950f);
		truckk.transform.localEulerAngles = new Vector3(0, 85f, 0);
		startpoint.transform.localPosition = new Vector3(-857f,62 , -1951f);
		startpoint.transform.localEulerAngles = new Vector3(270, 353.47f, 0);
		finalpoint.transform.localPosition = new Vector3(-21.64f,62 , -1784.7f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 302.2f, 0);
        }
        else if (citymode == 12)
        {
            Countdown.timeLeft = 160;
		truckk.transform.localPosition = new Vector3(-27.37f, 64.28f, -1791f);
		truckk.transform.localEulerAngles = new Vector3(0, 215.38f , 0);
		startpoint.transform.localPosition = new Vector3(-21.64f,62 , -1784.7f);
		startpoint.transform.localEulerAngles = new Vector3(270, 302.21f, 0);
		finalpoint.transform.localPosition = new Vector3(-857f,62 , -1951f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 172.3f, 0);
        }
        else if (citymode == 13)
        {
            Countdown.timeLeft = 160;
		truckk.transform.localPosition = new Vector3(-17.37f, 64.28f, -1780f);
		truckk.transform.localEulerAngles = new Vector3(0, 46.84f, 0);
		startpoint.transform.localPosition = new Vector3(-21.64f,62 , -1784.7f);
		startpoint.transform.localEulerAngles = new Vector3(270, 314.21f, 0);
		finalpoint.transform.localPosition = new Vector3(873.7f,62 , -2295.4f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 131.56f, 0);
        }
        else if (citymode == 14)
        {
            Countdown.timeLeft = 160;
		truckk.transform.localPosition = new Vector3(878.2f, 64.28f, -2288f);
		truckk.transform.localEulerAngles = new Vector3(0, 34.5f, 0);
		startpoint.transform.localPosition = new Vector3(873.7f,62 , -2295.4f);
		startpoint.transform.localEulerAngles = new Vector3(270, 131.5f, 0);
		finalpoint.transform.localPosition = new Vector3(-21.64f,62 , -1784.7f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 133.93f, 0);
        }
        else if (citymode == 15)
        {
            // Level 15's start and finish, near (-1282.7, -1610) and (-778.39, -1055.8), appear in
            // no other city branch.
            Countdown.timeLeft = 160;
		truckk.transform.localPosition = new Vector3(-1289f, 64.28f, -1612f);
		truckk.transform.localEulerAngles = new Vector3(0, 250f, 0);
		startpoint.transform.localPosition = new Vector3(-1282.7f,62 , -1610f);
		startpoint.transform.localEulerAngles = new Vector3(270, 165f, 0);
		finalpoint.transform.localPosition = new Vector3(-778.39f,62 , -1055.8f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 271f, 0);
        }
        else if (citymode == 16)
        {
            // Levels 16 to 20 reuse earlier layouts with shorter times. Level 16 repeats 1, 18
            // repeats 5, 19 repeats 7 and 20 repeats 9. Level 17 repeats 3 except that the finish
            // X is -2800.5 instead of -2798.5.
            Countdown.timeLeft = 140;
		truckk.transform.localPosition = new Vector3(-3863.36f,63.757f, -274.19f);
		truckk.transform.localEulerAngles = new Vector3(0, -117.9f,0);
		startpoint.transform.localPosition = new Vector3(-3855.5f,62.6f, -270f);
		startpoint.transform.localEulerAngles = new Vector3(272, 333.07f,0);
		finalpoint.transform.localPosition = new Vector3(-3315.36f,61.77f, -885.67f);
		finalpoint.transform.localEulerAngles = new Vector3(270, -100.57f, 0);
        }
        else if (citymode == 17)
        {
            Countdown.timeLeft = 140;
		truckk.transform.localPosition = new Vector3(-3316.27f,64.147f, -878.6f);
		truckk.transform.localEulerAngles = new Vector3(0, 348.26f, 0);
		startpoint.transform.localPosition = new Vector3(-3315.3f,61.77f, -885.67f);
		startpoint.transform.localEulerAngles = new Vector3(270, 259.42f,0);
		finalpoint.transform.localPosition = new Vector3(-2800.5f,61.76f, -397.51f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 340f, 0);
        }
        else if (citymode == 18)
        {
            Countdown.timeLeft = 140;
		truckk.transform.localPosition = new Vector3(-2793f,64.06f, -397.6f);
		truckk.transform.localEulerAngles = new Vector3(0, 74.818f, 0);
		startpoint.transform.localPosition = new Vector3(-2800f,61.77f, -399.59f);
		startpoint.transform.localEulerAngles = new Vector3(270, 350f, 0);
		finalpoint.transform.localPosition = new Vector3(-1438.8f,62.02f ,-729.7f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 236.4f, 0);
        }
        else if (citymode == 19)
        {
            Countdown.timeLeft = 140;
		truckk.transform.localPosition = new Vector3(-1442.56f,63.89f ,-723.5f);
		truckk.transform.localEulerAngles = new Vector3(0, 325.67f, 0);
		startpoint.transform.localPosition = new Vector3(-1438.8f,62 ,-729.7f);
		startpoint.transform.localEulerAngles = new Vector3(270, 236.4f, 0);
		finalpoint.transform.localPosition = new Vector3(-936.21f,61.77f ,-1178.5f);
		finalpoint.transform.localEulerAngles = new Vector3(270, 65f,  121.62f);
        }
        else if (citymode == 20)
        {
            Countdown.timeLeft = 120;
		truckk.transform.localPosition = new Vector3(-945.7f,65.16f , -1179.14f);
		truckk.transform.localEulerAngles = new Vector3(0, 268.9f, 0);
		startpoint.transform.localPosition = new Vector3(-936.21f,61.77f , -1178.5f);
		startpoint.transform.localEulerAngles = new Vector3(-90, 0,0);
		finalpoint.transform.localPosition = new Vector3(-857,62 , -1951);
		finalpoint.transform.localEulerAngles = new Vector3(270, 353.47f, 0);
        }



         // The bonus chain runs last, so its values win if several counters hold 1 to 20. Bonus
         // levels 1 to 10 copy cargo levels 1 to 10 exactly, but with 135. Levels 11 to 15 copy
         // cargo 11 to 15 with 120, changing only some Y values.
         if (bonusmode == 1)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(164.73f,53.2f,39.4f);
            truckk.transform.localEulerAngles = new Vector3(0,129.125f,0);
            startpoint.transform.localPosition = new Vector3(159.29f,51.5f,44.8f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f,110.788f,286.64f);
            finalpoint.transform.localPosition = new Vector3(-201.45f,51.33f,114.3f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,309.7f,0);
        }
        else if (bonusmode == 2)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-206.24f,53f, 110.01f);
            truckk.transform.localEulerAngles = new Vector3(0,220.891f, 0);
            startpoint.transform.localPosition = new Vector3(-201.45f,51.33f, 115.4f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f, 135.47f,0);
            finalpoint.transform.localPosition = new Vector3(159.29f,51.5f, 44.8f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,-76.7f, 286.34f);
        }
        else if (bonusmode == 3)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(164.73f,53.74f,39.4f);
            truckk.transform.localEulerAngles = new Vector3(0,129.125f,0);
            startpoint.transform.localPosition = new Vector3(159.29f,51.5f,44.8f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f,110.788f,286.64f);
            finalpoint.transform.localPosition = new Vector3(-201.45f,50.33f,114.3f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,309.7f,0);
        }
        else if (bonusmode == 4)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.56f,54.07f, 295.44f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.27f,286.34f);
        }
        else if (bonusmode == 5)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-203.54f,53.2f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.98f,54f, 295.67f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f, 263.27f, 276.082f);
        }
        else if (bonusmode == 6)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-357.24f,56.5f, 295.27f);
            truckk.transform.localEulerAngles = new Vector3(0,104.595f, 0);
            startpoint.transform.localPosition = new Vector3(-364.98f,54.12f, 294.85f);
            startpoint.transform.localEulerAngles = new Vector3(273.799f, -96.729f, 276.82f);
            finalpoint.transform.localPosition = new Vector3(-209.07f,51.09f, 108.94f);
            finalpoint.transform.localEulerAngles = new Vector3(270f, 242.8f,273.7f);
        }
        else if (bonusmode == 7)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-375.52f,56.81f, 292.21f);
            truckk.transform.localEulerAngles = new Vector3(0,253.6f, 0);
            startpoint.transform.localPosition = new Vector3(-366.98f,54.12f, 294.85f);
            startpoint.transform.localEulerAngles = new Vector3(273.799f, -96.729f, 276.82f);
            finalpoint.transform.localPosition = new Vector3(-50.42f,51.05f, 363.8f);
            finalpoint.transform.localEulerAngles = new Vector3(-87.6f, 0, 21.52f);
        }
        else if (bonusmode == 8)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-60.39f,54.1f, 367.22f);
            truckk.transform.localEulerAngles = new Vector3(0,301.28f, 0);
            startpoint.transform.localPosition = new Vector3(-51.42f,51.03f, 363.8f);
            startpoint.transform.localEulerAngles = new Vector3(272.4f, 0, 21.52f);
            finalpoint.transform.localPosition = new Vector3(-351.55f,53.86f, 292.42f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.239f, 124.639f);
        }
        else if (bonusmode == 9)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(-100.12f,54.2f, 374.03f);
            truckk.transform.localEulerAngles = new Vector3(0,84.863f, 0);
            startpoint.transform.localPosition = new Vector3(-107.95f,51.99f, 373.68f);
            startpoint.transform.localEulerAngles = new Vector3(272.399f, 13.44f, 346.19f);
            finalpoint.transform.localPosition = new Vector3(421.79f,51.51f, 201.93f);
            finalpoint.transform.localEulerAngles = new Vector3(274.03f,32.221f, 303.21f);
        }
        else if (bonusmode == 10)
        {
            Countdown.timeLeft = 135;
            truckk.transform.localPosition = new Vector3(417.3f,54.6f, 199f);
            truckk.transform.localEulerAngles = new Vector3(0,243.47f, 0);
            startpoint.transform.localPosition = new Vector3(426.09f,51.35f, 203.52f);
            startpoint.transform.localEulerAngles = new Vector3(274.033f,32.221f, 303.219f);
            finalpoint.transform.localPosition = new Vector3(-106.87f,51.02f, 373.09f);
            finalpoint.transform.localEulerAngles = new Vector3(272.399f,186.8f, 346.193f);
        }
        else if (bonusmode == 11)
        {
            Countdown.timeLeft = 120;
            // The truck Y here is 54.3, against 54 in cargo level 11; everything else matches that
            // level.
            truckk.transform.localPosition = new Vector3(-11.45f,54.3f, 45.02f);
            truckk.transform.localEulerAngles = new Vector3(0,277.684f, 0);
            startpoint.transform.localPosition = new Vector3(-3.966f,51.192f, 44.96f);
            startpoint.transform.localEulerAngles = new Vector3(271.7f, 0, 0);
            finalpoint.transform.localPosition = new Vector3(-106.87f,51.02f, 373.09f);
            finalpoint.transform.localEulerAngles = new Vector3(272.399f,186.8f, 346.193f);
        }
        else if (bonusmode == 12)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-253.52f,54.2f,102.65f);
            truckk.transform.localEulerAngles = new Vector3(0,231.635f,0);
            startpoint.transform.localPosition = new Vector3(-246.27f,51.66f,108.88f);
            startpoint.transform.localEulerAngles = new Vector3(274.54f,124.3f,20.44f);
            // The finish Y is 51.49 here, against 51 in cargo level 12, and the truck Y is 54.2
            // instead of 54.
            finalpoint.transform.localPosition = new Vector3(-470.03f,51.49f,289.14f);
            finalpoint.transform.localEulerAngles = new Vector3(272.9f,85.7f,180);
        }
        else if (bonusmode == 13)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-462.62f,54.7f,418.47f);
            truckk.transform.localEulerAngles = new Vector3(355.01f,47.43f,360);
            startpoint.transform.localPosition = new Vector3(-468.31f,51.51f,413.88f);
            startpoint.transform.localEulerAngles = new Vector3(270,324.63f,0);
            finalpoint.transform.localPosition = new Vector3(-256.83f,51.51f,286.85f);
            finalpoint.transform.localEulerAngles = new Vector3(273.309f,159.719f,310.68f);
        }
        else if (bonusmode == 14)
        {
            Countdown.timeLeft = 120;
            // The truck Y is 59 here, lower than the 60.5 in cargo level 14.
            truckk.transform.localPosition = new Vector3(-282.24f,59f,199.9f);
            truckk.transform.localEulerAngles = new Vector3(0,89.1f,0);
            startpoint.transform.localPosition = new Vector3(-295.24f,56.5f,201.2f);
            startpoint.transform.localEulerAngles = new Vector3(271.3f,183.4f,180);
            finalpoint.transform.localPosition = new Vector3(28.1f,51.7f,11.5f);
            finalpoint.transform.localEulerAngles = new Vector3(273.3f,309.2f,136.45f);
        }
        else if (bonusmode == 15)
        {
            Countdown.timeLeft = 120;
            truckk.transform.localPosition = new Vector3(-328f,54f,110f);
            truckk.transform.localEulerAngles = new Vector3(358f,353.4f,2.9583f);
            startpoint.transform.localPosition = new Vector3(-326.33f,51.42f,102.29f);
            startpoint.transform.localEulerAngles = new Vector3(270f,82.85f,0);
            finalpoint.transform.localPosition = new Vector3(-489.54f,51.28f,383f);
            finalpoint.transform.localEulerAngles = new Vector3(270,280,0);
        }
        else if (bonusmode == 16)
        {
            // Levels 16 to 20 use 100, the shortest countdown in this method. Level 16 is cargo
            // level 16 with the truck half a unit higher, at 53.5.
            Countdown.timeLeft = 100;
            truckk.transform.localPosition = new Vector3(-206.24f,53.5f, 110.01f);
            truckk.transform.localEulerAngles = new Vector3(0,220.891f, 0);
            startpoint.transform.localPosition = new Vector3(-201.45f,51.33f, 115.4f);
            startpoint.transform.localEulerAngles = new Vector3(273.8f, 135.47f,0);
            finalpoint.transform.localPosition = new Vector3(159.29f,51.5f, 44.8f);
            finalpoint.transform.localEulerAngles = new Vector3(273.799f,-76.7f, 286.34f);
        }
        else if (bonusmode == 17)
        {
            Countdown.timeLeft = 100;
            // This level follows the cargo level 17 route with a raised truck (54.5) and a raised
            // finish (55.28).
            truckk.transform.localPosition = new Vector3(-203.54f,54.5f, 113.18f);
            truckk.transform.localEulerAngles = new Vector3(0,52.5f, 0);
            startpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            startpoint.transform.localEulerAngles = new Vector3(277.1f, 42.97f,273.7f);
            finalpoint.transform.localPosition = new Vector3(-363.56f,55.28f, 295.44f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.27f,286.34f);
        }
        else if (bonusmode == 18)
        {
            Countdown.timeLeft = 100;
            // This level follows the route of cargo level 6 with small shifts. The truck is 2
            // units further along X and tilted 3 degrees in X, and the finish uses Y 51.72 and X
            // angle 277.1.
            truckk.transform.localPosition = new Vector3(-355.24f,57f, 295.27f);
            truckk.transform.localEulerAngles = new Vector3(3f,104.595f,0);
            startpoint.transform.localPosition = new Vector3(-363.98f,54.12f, 294.85f);
            startpoint.transform.localEulerAngles = new Vector3(273.799f, -96.729f, 276.82f);
            finalpoint.transform.localPosition = new Vector3(-209.07f,51.72f, 108.94f);
            finalpoint.transform.localEulerAngles = new Vector3(277.1f,242.8f,273.7f);
        }
        else if (bonusmode == 19)
        {
            Countdown.timeLeft = 100;
            // This level follows the cargo level 8 route. The start X is -50.42 instead of -51.42,
            // and the truck is moved a few units toward the start.
            truckk.transform.localPosition = new Vector3(-56.35f,55f, 366.22f);
            truckk.transform.localEulerAngles = new Vector3(0,301.28f,0);
            startpoint.transform.localPosition = new Vector3(-50.42f,51.03f, 363.8f);
            startpoint.transform.localEulerAngles = new Vector3(272.4f, 0,21.52f);
            finalpoint.transform.localPosition = new Vector3(-351.36f,53.85f, 292.42f);
            finalpoint.transform.localEulerAngles = new Vector3(273.8f, 263.239f, 124.639f);
        }
        else if (bonusmode == 20)
        {
            Countdown.timeLeft = 100;
            // This level follows the cargo level 9 route with the truck lower (53) and the start
            // marker one unit over in X.
            truckk.transform.localPosition = new Vector3(-100.12f,53f, 374.03f);
            truckk.transform.localEulerAngles = new Vector3(0,84.863f, 0);
            startpoint.transform.localPosition = new Vector3(-106.95f,51.99f, 373.68f);
            startpoint.transform.localEulerAngles = new Vector3(272.399f, 13.44f, 346.19f);
            finalpoint.transform.localPosition = new Vector3(421.79f,51.53f, 201.93f);
            finalpoint.transform.localEulerAngles = new Vector3(274.03f,32.221f, 303.21f);
        }




    }

    // Update is called once per frame
    void Update()
    {
	    // PlayerPrefs.GetInt returns 0 when the key is absent, so sound is on by default. A value
	    // of 2 pauses AudioListener, and any other value, such as 1, leaves the current setting in
	    // place. The key is read every frame, so a change takes effect on the next frame.
	    if (PlayerPrefs.GetInt("playsound") == 0)
	    {
		    AudioListener.pause = false;
	    }
	    else if (PlayerPrefs.GetInt("playsound") == 2)
	    {
		    AudioListener.pause = true;
	    }
	    
	    // Update keeps running while Time.timeScale is 0, so Escape works even when the game is
	    // frozen. It pauses only when the game is not already paused and game over has not set
	    // notpause, and it resumes only when ispause is true.
	    if (Input.GetKeyDown (KeyCode.Escape) && !ispause && !notpause) {
		    pause ();
	    } else if (Input.GetKeyDown (KeyCode.Escape) && ispause) {
		    resume ();
	    }
        // Countdown.timeLeft is a static on another class, and after Start it is not changed here.
        // While it stays at or below zero, this check runs every frame and queues gameoverr again
        // on each such frame.
        if (Countdown.timeLeft <= 0)
        {
            // Invoke looks up the method by its name string. Renaming gameoverr without changing
            // this string would stop the game-over screen from appearing.
            Invoke("gameoverr", 0.5f);
        }
    }


    /// <summary>
    /// Reached only through the Invoke in Update. It shows the game-over panel in place of the HUD
    /// and sets notpause so Escape is ignored. It then freezes scaled time and disables every
    /// AudioSource it finds.
    /// </summary>
    void gameoverr()
    {
        // An ad is requested through the AdsManager singleton before the panel and freeze are
        // applied.
        AdsManager.Instance.ShowHeyzappadd();
        notpause = true;
        hud1.SetActive(false);
        gameoverpanel.SetActive(true);
        // A timeScale of 0 stops physics steps and anything that moves by scaled time. The scene
        // stays frozen until restart, nextlevel or home loads a scene whose Start sets it back to
        // 1.
        Time.timeScale = 0;
        // The search runs again here rather than reusing an earlier result, so it includes sources
        // created after load.
        audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audiosource in audiosources)
        {
            audiosource.enabled = false;
        }
    }

    /// <summary>
    /// Reloads the current scene by its build index. The new Start then restores timeScale, the HUD
    /// and the static fields.
    /// </summary>
    public void restart()
    {
        notpause = false;
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Called from Update on Escape. Because it is public, UI buttons can also be wired to it. The
    /// steps mirror resume: audio sources off, HUD hidden, time frozen, pause panel shown in place
    /// of the pause button.
    /// </summary>
    public void pause()
    {
        // An ad is requested through the AdsManager singleton each time the game pauses.
        AdsManager.Instance.ShowUnityAddAndHeyzapp();
        audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audiosource in audiosources)
        {
            audiosource.enabled = false;
        }

        hud1.SetActive(false);
        Time.timeScale = 0;
        pausepanel.SetActive(true);
        pausebutton.SetActive(false);
        // Setting this last means the next Escape in Update goes to resume.
        ispause = true;
    }


    /// <summary>
    /// Reverses pause step for step. It enables every AudioSource the search finds, restores the
    /// HUD and timeScale 1, and swaps the pause panel back for the pause button.
    /// </summary>
    public void resume()
    {
        audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audiosource in audiosources)
        {
            audiosource.enabled = true;
        }
        hud1.SetActive(true);
        Time.timeScale = 1;
        pausepanel.SetActive(false);
        pausebutton.SetActive(true);
        ispause = false;
    }

    /// <summary>
    /// Advances the counter for the scene's mode, sets the matching PlayerPrefs flags and raises
    /// the unlock key, then loads scene index 1. The statics are reset first so the next scene
    /// starts unpaused with minute at 0.
    /// </summary>
    public void nextlevel()
    {
        isnext = true;
        notpause = false;
        minute = 0;
            if (cargotruck)
            {

            // For example, finishing cargo level 19 sets bool1 to 1, and the counter then becomes
            // 20. Finishing level 20 instead sets bool2 to 1 and clears bool1, and the counter
            // becomes 21.
            if (levelselection.levelselected1 == 20)
            {
                PlayerPrefs.SetInt("bool2", 1);
                PlayerPrefs.SetInt("bool1", 0);
            }
            else
            {
                PlayerPrefs.SetInt("bool1", 1);
            }
            // The scene load does not complete inside this call, so the increment and unlock lines
            // after it still run first.
            Application.LoadLevel(1);
            levelselection.levelselected1++;

            // GetInt returns 0 for a missing key, so the first completion stores the new level.
            // Later calls only ever raise unlock1 and never lower it; for example, a stored 12
            // stays 12 after replaying level 5.
            if (PlayerPrefs.GetInt("unlock1") < levelselection.levelselected1)
            {
                PlayerPrefs.SetInt("unlock1", levelselection.levelselected1);
            }
            }
            if (citytruck)
            {
            // This works like the cargo case, one mode further on. Finishing city level 20 sets
            // bool3 and clears bool2; any other level sets bool2.
            if (levelselection.levelselected2 == 20)
            {
                PlayerPrefs.SetInt("bool3", 1);
                PlayerPrefs.SetInt("bool2", 0);
            }
            else
            {
                PlayerPrefs.SetInt("bool2", 1);
            }
            Application.LoadLevel(1);
            levelselection.levelselected2++;
            if (PlayerPrefs.GetInt("unlock2") < levelselection.levelselected2)
            {
                PlayerPrefs.SetInt("unlock2", levelselection.levelselected2);
            }
        }
        if (bonustruck)
            {
            // Unlike the other two modes, this branch has no level-20 check, and bool3 is set on
            // every call.
            PlayerPrefs.SetInt("bool3", 1);
            Application.LoadLevel(1);
            levelselection.levelselected3++;
            // As with unlock1, this key is only ever raised, here to the new value of
            // levelselected3.
            if (PlayerPrefs.GetInt("unlock3") < levelselection.levelselected3)
            {
                PlayerPrefs.SetInt("unlock3", levelselection.levelselected3);
            }
        }
    }

    /// <summary>
    /// Loads scene index 0 and clears two statics: this class's notpause and menuscript.notquite.
    /// Because the load does not complete at once, both assignments after the call still run first.
    /// </summary>
    public void home()
    {
        Application.LoadLevel(0);
        menuscript.notquite = false;
        notpause = false;
    }
}

/*
 * Switches groups of scene objects on and off as a per-level sequence of steps, driven by the
 * shared static FootOutBool flag and the integer saved under the PlayerPrefs key "Level".
 * OnEnable, which Unity runs before the first Update of an enabled component, resets the step
 * counter and the flag for the listed levels and, for most of them, shows footInArray. Every frame
 * Update reads the level again and, when the flag holds the value the current step waits for,
 * hides the groups shown so far, shows the next group and advances the counter. Outside code
 * drives the sequence by setting FootOutBool, and the longer sequences expect it to alternate
 * true, false, true and so on. Any level not tested here is left untouched by both methods.
 */
using UnityEngine;

/// <summary>
/// Each instance keeps its own step counter, but every instance reads and writes the same static
/// flag. A value set for one instance is therefore seen by all of them, and the level 13 and 16
/// branch, which clears the flag, can clear it before another instance's Update reads it in the
/// same frame.
/// </summary>
public class footIndicator : MonoBehaviour
{
    /// <summary>
    /// First group of the sequence. Most listed levels show it in OnEnable and hide it once the
    /// first true flag is handled; level 15 shows it from Update at step 0 instead.
    /// </summary>
    public GameObject[] footInArray;
    /// <summary>
    /// Shown on the first true flag (step 0 to 1) and hidden again at step 1 to 2 in the longer
    /// sequences. For levels 13, 15 and 16 it is the last group shown and stays on.
    /// </summary>
    public GameObject[] footOutArray;
    /// <summary>
    /// foot3 to foot7 are shown one per step: foot3 at step 1 to 2 (flag false), foot4 at 2 to 3
    /// (true), foot5 at 3 to 4 (false), foot6 at step 4 (true) and foot7 at 5 to 6 (false). Level
    /// 17 reaches only foot3 and level 18 stops at foot6. An empty array makes its loops do
    /// nothing, so that step shows nothing new but still advances.
    /// </summary>
    public GameObject[] foot3;
    public GameObject[] foot4;
    public GameObject[] foot5;
    public GameObject[] foot6;
    public GameObject[] foot7;
    /// <summary>
    /// Public and static, so any code can raise it; this class only ever sets it to false. Branches
    /// test its current value, not a change in it, so a value that stays the same across frames
    /// does not trigger more than one step in the alternating sequences. It is cleared in OnEnable
    /// for listed levels and after each handled swap for levels 13 and 16.
    /// </summary>
    public static bool FootOutBool;
    /// <summary>
    /// Step reached in the current level's sequence, from 0 up to 6. It is 0 by default and reset
    /// to 0 by OnEnable for every listed level except 13 and 16, whose Update branch never reads
    /// it. Its value decides which flag value the next step waits for: even steps wait for true,
    /// odd steps for false.
    /// </summary>
    int next;

    /// <summary>
    /// Runs each time the component is enabled, so disabling and re-enabling restarts the sequence
    /// for the listed levels. Each test calls PlayerPrefs.GetInt again; when the key has never been
    /// saved GetInt returns 0, which matches no branch and leaves the objects, counter and flag as
    /// they were.
    /// </summary>
    void OnEnable()
    {
        // Level 15 resets the counter and flag but shows nothing here: its Update shows
        // footInArray only after the flag first becomes true.
        if (PlayerPrefs.GetInt("Level") == 15)
        {
            next = 0;
            // Clearing the flag makes step 0 wait for a fresh true, so a true value left over from
            // an earlier level or another instance does not fire the first step at once.
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 17)
        {
            // Level 17 resets to step 0, where Update waits for a true flag before swapping
            // footInArray for footOutArray.
            next = 0;

            // Shows every footInArray object; groups not named here keep whatever state they had,
            // since nothing in OnEnable hides them. An unassigned element makes SetActive throw,
            // which would skip the flag reset below.
            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            // Cleared after the objects are shown; the order has no visible effect because no
            // Update can run in between.
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 18)
        {
            // Level 18 starts exactly like level 17; the two differ only in Update, where level 18
            // has five step branches against two.
            next = 0;

            // Same pass as in the level 17 branch: footInArray is the group on show at step 0.
            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 16 )
        {
            // Levels 13 and 16 do not reset next because their Update branch ignores it; only the
            // flag and footInArray matter for them.
            FootOutBool = false;
            // Shows footInArray so that the first true flag has something to swap out.
            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
        }
        else if (PlayerPrefs.GetInt("Level") == 19 )
        {
            // Levels 19, 20, 21, 22, 23, 24 and 3 all start at step 0 with footInArray shown and
            // run the same six-step sequence in Update.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            // Cleared so step 0 waits for outside code to set the flag true.
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 20 )
        {
            // Level 20 starts like level 19; its Update steps end with foot7 shown.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") ==  22)
        {
            // Level 22 starts at step 0 with footInArray on show, as level 19 does.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 24)
        {
            // Level 24 uses the same start; its branch here sits before level 21 and 23 in the
            // chain, but each test compares one exact number so the order does not change which
            // branch runs.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            } 
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 21)
        {
            // Level 21 starts at step 0 with footInArray shown and the flag cleared.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 23)
        {
            // Level 23 starts the same way as levels 19 to 24.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            FootOutBool = false;
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            // Level 3 is the only listed level below 13; it starts exactly like levels 19 to 24
            // and runs the same six steps.
            next = 0;

            for (int i = 0; i < footInArray.Length; i++)
            {
                footInArray[i].SetActive(true);

            }
            // Last reset in OnEnable; a level matching none of the branches keeps its previous
            // flag value.
            FootOutBool = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The level is read on every frame rather than stored in OnEnable, so if the saved level
        // changes while enabled, the branch for the new level runs with the current next carried
        // over. Only one level branch runs per frame, and within it at most one step runs: the
        // steps are chained with else if, and level 17's two separate ifs need opposite flag
        // values.
        if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 16 )
        {
            // Levels 13 and 16 have no steps: each time the flag is found true the swap from
            // footInArray to footOutArray is applied again.
            if (FootOutBool)
            {
                // footOutArray is shown before footInArray is hidden; both changes happen in the
                // same frame, so the order is not visible.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // Logs once for each true flag that is handled.
                Debug.Log("Yes FootOut Enabled");
                // Resetting here consumes the flag, so one true from outside causes one swap;
                // without it the swap and the log would repeat every frame.
                FootOutBool = false;
            }
        }

        else if (PlayerPrefs.GetInt("Level") == 15  )
        {
            // Level 15 runs two steps: a true flag at step 0 shows footInArray, which OnEnable
            // left alone, and moves to step 1; a later false flag swaps it for footOutArray.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(true);

                }
                // Moving to 1 stops this branch from running again until OnEnable resets next.
                next = 1;

            }
            else if (!FootOutBool && next == 1)
            {
                // next is not advanced here, so while the flag stays false this swap is applied
                // again every frame. A true flag at step 1 matches neither branch and leaves the
                // objects as they are.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
            }


        }

        else if (PlayerPrefs.GetInt("Level") == 17)
        {
            // Level 17, step 0: waits for a true flag and swaps footInArray for footOutArray.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // Because next becomes 1 while the flag is still true, the following if, which
                // needs a false flag, cannot also run in this frame.
                next = 1;

            }
            // Step 1 waits for the flag to go false, then hides both earlier groups and shows
            // foot3.
            if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // foot3 is the final group for level 17; foot4 to foot7 are never touched by this
                // branch.
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // At step 2 neither condition for level 17 matches, so the objects keep this state
                // until OnEnable runs again.
                next = 2;
            }

        }
        else if (PlayerPrefs.GetInt("Level") == 18)
        {
            // Level 18 chains five steps on an alternating flag. Trace with the flag going true,
            // false, true, false: next goes 0, 1, 2, 3, 4 and the group on show goes footOutArray,
            // foot3, foot4, foot5; a further true then shows foot6.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // A true flag that stays set on the next frame matches no branch, because step 1
                // waits for false.
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                // From here each step hides every group shown so far before showing the next, so
                // of these groups only the newest stays visible once the step runs.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // foot3 becomes the group on show at step 2.
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // Steps advance only on the flag value opposite to the one before; a flag that
                // stays false leaves step 2 waiting.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                // Step 2 takes a true flag: foot3 is hidden and foot4 shown.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // Step 3 waits for the flag to go false again.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                {
                    // Step 3 takes a false flag and moves the display from foot4 to foot5; the
                    // extra braces only group the statements.
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(true);

                    }
                    // Step 4 waits for a true flag.
                    next = 4;
                }
            }
            else if (FootOutBool && next == 4)
            {

                // Step 4 takes a true flag and shows foot6 after hiding every earlier group.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // next is written as 4 again, so while the flag stays true this branch re-applies
                // the same visibility every frame. Level 18 has no later step, and foot7 is not
                // used by it.
                next = 4;

            }

        }
        else if (PlayerPrefs.GetInt("Level") == 20)
        {

            // Level 20 runs six steps, one more than level 18. Trace: flag true gives next 1 and
            // footOutArray; false gives 2 and foot3; true gives 3 and foot4; false gives 4 and
            // foot5; true gives 5 and foot6; false gives 6 and foot7.
            if (FootOutBool && next == 0)
            {

                // Step 0, true flag: footOutArray replaces footInArray, which OnEnable showed.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // Each later step needs the flag to have flipped since the last one; reading the
                // same value on the next frame matches no branch, so nothing changes.
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                // Step 1, false flag: hide footOutArray and footInArray, show foot3. If any
                // element is unassigned, SetActive throws, the rest of the step is skipped and
                // next stays 1, so the step is tried again on the next frame.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                // Step 2, true flag: foot4 takes the place of foot3.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                // Step 3, false flag: every group up to foot4 is hidden, then foot5 is shown.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);

                }
                // At 4 the branch waits for a true flag to bring foot6.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                // Step 4, true flag: foot6 becomes the group on show.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // Unlike level 18, next moves on to 5 here, so the true flag is handled once and
                // the branch then waits for false.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    // Step 5, false flag: the last step hides footOutArray, footInArray and foot3
                    // to foot6, then shows foot7.
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // Step 6 has no branch, so once foot7 is shown further flag changes have no
                    // effect until OnEnable resets next.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 19 )
        {
            // Level 19 runs the same six steps as level 20 with the same groups, so the two behave
            // alike for any flag sequence.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // Step 1 now waits for the flag to go false.
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // At 2 foot3 is on show and a true flag is awaited.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // At 3 foot4 is on show and a false flag is awaited.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // At 4 foot5 is on show; the next true flag brings foot6.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // At 5 the last step waits for a false flag.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // With next at 6 the level 19 sequence is finished and no branch below
                    // matches.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 22)
        {
            // Level 22 follows the same six-step sequence as levels 19 and 20, starting from step
            // 0 set in OnEnable.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // foot3 shown; step 2 now waits for true.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // foot4 shown; step 3 now waits for false.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // foot5 shown; step 4 now waits for true.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // foot6 shown; step 5 now waits for false.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // foot7 shown and the level 22 sequence ends here.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 24)
        {
            // Level 24 runs the same six steps; each branch again hides all earlier groups before
            // showing its own.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // Step 2 reached with foot3 on show.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // Step 3 reached with foot4 on show.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // Step 4 reached with foot5 on show.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // Step 5 reached with foot6 on show; only a false flag moves on.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // Level 24 ends at step 6 with foot7 on show.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 23)
        {
            // Level 23 repeats the six-step sequence; a flag that alternates twice within one
            // frame is seen only once, since each frame reads a single value.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // foot3 now on show, waiting for true.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // foot4 now on show, waiting for false.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // foot5 now on show, waiting for true.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // foot6 now on show, waiting for false.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // Level 23 finishes with foot7 shown.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 21)
        {
            // Level 21 uses the same six steps and the same groups as level 20.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                // At step 2 foot3 is on show.
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // At step 3 foot4 is on show.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // At step 4 foot5 is on show.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // At step 5 foot6 is on show.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                {
                    for (int i = 0; i < footOutArray.Length; i++)
                    {
                        footOutArray[i].SetActive(false);

                    }
                    for (int i = 0; i < footInArray.Length; i++)
                    {
                        footInArray[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot3.Length; i++)
                    {
                        foot3[i].SetActive(false);

                    }
                    for (int i = 0; i < foot4.Length; i++)
                    {
                        foot4[i].SetActive(false);

                    }
                    for (int i = 0; i < foot5.Length; i++)
                    {
                        foot5[i].SetActive(false);

                    }
                    for (int i = 0; i < foot6.Length; i++)
                    {
                        foot6[i].SetActive(false);

                    }
                    for (int i = 0; i < foot7.Length; i++)
                    {
                        foot7[i].SetActive(true);

                    }
                    // Level 21 finishes at step 6 with foot7 on show.
                    next = 6;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            // Level 3 runs the same six steps as levels 19 to 24, from the step 0 set in OnEnable.
            if (FootOutBool && next == 0)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(true);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                // Step 1 waits for the flag to go false.
                next = 1;

            }
            else if (!FootOutBool && next == 1) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(true);

                }
                next = 2;
            }
            else if (FootOutBool && next == 2)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(true);

                }
                // At step 3 foot4 is on show and a false flag brings foot5.
                next = 3;

            }
            else if (!FootOutBool && next == 3) // if bool is false
            {
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(true);


                }
                // At step 4 a true flag brings foot6.
                next = 4;
            }
            else if (FootOutBool && next == 4)
            {

                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(true);

                }
                // At step 5 a false flag brings foot7.
                next = 5;

            }
            else if (!FootOutBool && next == 5) // if bool is false
            {
                // Step 5 for level 3 is written without the extra braces the other levels use; it
                // behaves the same way.
                for (int i = 0; i < footOutArray.Length; i++)
                {
                    footOutArray[i].SetActive(false);

                }
                for (int i = 0; i < footInArray.Length; i++)
                {
                    footInArray[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot3.Length; i++)
                {
                    foot3[i].SetActive(false);

                }
                for (int i = 0; i < foot4.Length; i++)
                {
                    foot4[i].SetActive(false);

                }
                for (int i = 0; i < foot5.Length; i++)
                {
                    foot5[i].SetActive(false);

                }
                for (int i = 0; i < foot6.Length; i++)
                {
                    foot6[i].SetActive(false);

                }
                for (int i = 0; i < foot7.Length; i++)
                {
                    foot7[i].SetActive(true);

                }
                // Final step of level 3; after it no branch in Update changes anything until
                // OnEnable resets next.
                next = 6;
            }
        }
     }  
}

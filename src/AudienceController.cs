/*
 * Places the crowd and one enemy for the level in GameRecord.SelectedLevel by giving each crowd
 * member a waypoint path taken from that level's inspector-filled path array. Awake hides every
 * enemy from index 1 upward, and GameStart then shows at most one, the one whose index equals the
 * level number. In twenty levels the enemy is put on path slot 4 of the level's array. In the
 * other ten, its position comes from the level records returned by levelcontainer.Load, and it is
 * not handed a path. GameStart relies on Awake having already run, so the enemy it enables is not
 * hidden again.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AudienceController : MonoBehaviour
{
    /// <summary>
    /// Name passed to levelcontainer.Load to fetch the level records. Only the record-driven level
    /// branches below use it.
    /// </summary>
    public const string path = "Items";
    /// <summary>
    /// Inspector-assigned arrays. MyAudience holds the crowd and MyEnemy holds one enemy per level;
    /// both are read from index 1 upward, so MyEnemy needs at least 31 slots to serve level 30. In
    /// each LevelNpaths array, slots 1 to 3 feed the crowd and slot 4 feeds the enemy, so a level
    /// whose branch uses slot 4 needs at least five entries. Slot 0 is never read.
    /// </summary>
    public GameObject[] MyAudience, MyEnemy, Level1paths, Level2paths, Level3paths, Level4paths, Level5paths, Level6paths, Level7paths, Level8paths, Level9paths, Level10paths, Level11paths, Level12paths, Level13paths, Level14paths, Level15paths, Level16paths, Level17paths, Level18paths, Level19paths, Level20paths, Level21paths, Level22paths, Level23paths, Level24paths, Level25paths, Level26paths, Level27paths, Level28paths, Level29paths, Level30paths;
    /// <summary>
    /// Cursor into the selected level's path array. GameStart resets it, and it stays within 1 to 3
    /// whenever a crowd member is assigned.
    /// </summary>
    int pathIndex;
    /// <summary>
    /// Deactivates enemies so that GameStart's later choice is the only one visible. MyEnemy[0]
    /// keeps whatever active state the scene gave it.
    /// </summary>
    private void Awake()
    {
        // Starts at 1 to match GameStart, which never uses MyEnemy[0].
        for (var i = 1; i < MyEnemy.Length; i++)
        {


            MyEnemy[i].gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// Called from elsewhere to lay out the selected level; exactly one branch runs for levels 1 to
    /// 30, and any other SelectedLevel value changes nothing. Each branch walks the crowd from
    /// index 1, moves each member to a path object's position and hands its SWS splineMove that
    /// object's PathManager, then deals with the enemy.
    /// </summary>
    public void GameStart()
    {


        // Reset on every call so a repeated start hands out paths in the same order, with member 1
        // always getting path 1.
        pathIndex = 1;
        // Level 1: crowd on Level1paths slots 1 to 3, enemy MyEnemy[1] on Level1paths[4].
        if (GameRecord.SelectedLevel == 1)
        {


            // Skips MyAudience[0]; with fewer than two crowd members the body never runs, but the
            // enemy below is still placed.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                // Wraps the cursor before it is used, so slot 4, kept for the enemy, is never
                // given to the crowd. With six members (i = 1 to 6) the cursor reads 1, 2, 3, then
                // reaches 4, resets, and gives 1, 2, 3 again.
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                // Moves the member to the path object's transform position; the next line takes
                // the PathManager from that same object, and GetComponent yields null if the
                // object carries none.
                MyAudience[i].transform.position = Level1paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level1paths[pathIndex].GetComponent<SWS.PathManager>());
                // Advanced after use; the wrap check at the top of the next pass handles the value
                // 4.
                pathIndex++;
            }


            // Enemy index equals the level number. Only this enemy is switched on, and it does not
            // depend on the crowd loop, so it appears even with an empty crowd.
            MyEnemy[1].gameObject.SetActive(true);
            // Slot 4 is kept free for the enemy by the wrap at 4 in the loop above.
            MyEnemy[1].transform.position = Level1paths[4].transform.position;
            MyEnemy[1].GetComponent<SWS.splineMove>().SetPath(Level1paths[4].GetComponent<SWS.PathManager>());


        }
        else if (GameRecord.SelectedLevel == 2)
        {


            // Level 2 uses the same pattern as level 1, with Level2paths and MyEnemy[2]. Three
            // members (i = 1 to 3) get slots 1, 2, 3 with no wrap.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level2paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level2paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // The other enemies hidden in Awake stay hidden; only index 2 is shown.
            MyEnemy[2].gameObject.SetActive(true);
            MyEnemy[2].transform.position = Level2paths[4].transform.position;
            MyEnemy[2].GetComponent<SWS.splineMove>().SetPath(Level2paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 3)
        {

            // Level 3: Level3paths feeds the crowd, and MyEnemy[3] takes slot 4.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level3paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level3paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // Shown and then moved within the same call, so the position change is in place before
            // the next frame renders.
            MyEnemy[3].gameObject.SetActive(true);
            MyEnemy[3].transform.position = Level3paths[4].transform.position;
            MyEnemy[3].GetComponent<SWS.splineMove>().SetPath(Level3paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 4)
        {


            // Level 4: four members (i = 1 to 4) get slots 1, 2, 3, 1.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level4paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level4paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[4] on Level4paths[4].
            MyEnemy[4].gameObject.SetActive(true);
            MyEnemy[4].transform.position = Level4paths[4].transform.position;
            MyEnemy[4].GetComponent<SWS.splineMove>().SetPath(Level4paths[4].GetComponent<SWS.PathManager>());


        }
        else if (GameRecord.SelectedLevel == 5)
        {

            // Level 5 is record-driven: the enemy is placed from the level records inside the
            // crowd loop and gets no SetPath call.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level5paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level5paths[pathIndex].GetComponent<SWS.PathManager>());

                // Runs once per crowd member, so with MyAudience.Length of 5 the records are
                // fetched four times, and each pass writes the same enemy position. If MyAudience
                // has fewer than two entries, this never runs and MyEnemy[5] stays hidden.
                levelcontainer container = levelcontainer.Load(path);
                // Scans every record without stopping at a match, so a later record with the same
                // name overwrites the position set by an earlier one.
                foreach (Level lvl in container.Levels)
                {

                    // Records are matched by comparing their numeric name to the level number; a
                    // level with no matching record leaves its enemy inactive.
                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        // Position is built from the record's enemyPosX, enemyPosY and enemyPosZ,
                        // not from a path object, so Level5paths[4] is never read here.
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        // Activated after the move, so the enemy first appears at the record's
                        // position.
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                // Stays after the record lookup, so the cursor still steps once per crowd member.
                pathIndex++;
            }


        }
        else if (GameRecord.SelectedLevel == 6)
        {


            // Level 6: path-driven again, with Level6paths and MyEnemy[6].
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level6paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level6paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[6] enabled and placed at Level6paths[4], whose PathManager it then follows.
            MyEnemy[6].gameObject.SetActive(true);
            MyEnemy[6].transform.position = Level6paths[4].transform.position;
            MyEnemy[6].GetComponent<SWS.splineMove>().SetPath(Level6paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 7)
        {

            // Level 7: crowd over Level7paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level7paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level7paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // MyEnemy[7] on slot 4 of Level7paths.
            MyEnemy[7].gameObject.SetActive(true);
            MyEnemy[7].transform.position = Level7paths[4].transform.position;
            MyEnemy[7].GetComponent<SWS.splineMove>().SetPath(Level7paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 8)
        {


            // Level 8: seven members (i = 1 to 7) get 1, 2, 3, 1, 2, 3, 1.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level8paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level8paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[8] on Level8paths[4].
            MyEnemy[8].gameObject.SetActive(true);
            MyEnemy[8].transform.position = Level8paths[4].transform.position;
            MyEnemy[8].GetComponent<SWS.splineMove>().SetPath(Level8paths[4].GetComponent<SWS.PathManager>());


        }
        else if (GameRecord.SelectedLevel == 9)
        {

            // Level 9: Level9paths feeds both the crowd and MyEnemy[9].
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level9paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level9paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // Slot 4 of Level9paths is never handed to a crowd member, so the enemy's path is its
            // own.
            MyEnemy[9].gameObject.SetActive(true);
            MyEnemy[9].transform.position = Level9paths[4].transform.position;
            MyEnemy[9].GetComponent<SWS.splineMove>().SetPath(Level9paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 10)
        {

            // Level 10: same layout, using Level10paths.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level10paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level10paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[10] on Level10paths[4].
            MyEnemy[10].gameObject.SetActive(true);
            MyEnemy[10].transform.position = Level10paths[4].transform.position;
            MyEnemy[10].GetComponent<SWS.splineMove>().SetPath(Level10paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 11)
        {

            // Level 11: crowd on Level11paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level11paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level11paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // MyEnemy[11] on Level11paths[4].
            MyEnemy[11].gameObject.SetActive(true);
            MyEnemy[11].transform.position = Level11paths[4].transform.position;
            MyEnemy[11].GetComponent<SWS.splineMove>().SetPath(Level11paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 12)
        {


            // Level 12: crowd on Level12paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level12paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level12paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[12] on Level12paths[4].
            MyEnemy[12].gameObject.SetActive(true);
            MyEnemy[12].transform.position = Level12paths[4].transform.position;
            MyEnemy[12].GetComponent<SWS.splineMove>().SetPath(Level12paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 13)
        {


            // Level 13 is record-driven like level 5; its enemy is positioned from the level
            // records and is not handed a path.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level13paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level13paths[pathIndex].GetComponent<SWS.PathManager>());


                // Fetched again for each crowd member; MyEnemy[13] appears only if the crowd loop
                // runs and a record named 13 exists.
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }

        }
        else if (GameRecord.SelectedLevel == 14)
        {


            // Level 14: path-driven, with Level14paths.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level14paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level14paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[14] on Level14paths[4].
            MyEnemy[14].gameObject.SetActive(true);
            MyEnemy[14].transform.position = Level14paths[4].transform.position;
            MyEnemy[14].GetComponent<SWS.splineMove>().SetPath(Level14paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 15)
        {


            // Level 15: crowd on Level15paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level15paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level15paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[15] on Level15paths[4].
            MyEnemy[15].gameObject.SetActive(true);
            MyEnemy[15].transform.position = Level15paths[4].transform.position;
            MyEnemy[15].GetComponent<SWS.splineMove>().SetPath(Level15paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 16)
        {


            // Level 16 is record-driven; Level16paths serves only the crowd.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level16paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level16paths[pathIndex].GetComponent<SWS.PathManager>());

                // Per-member record fetch; the last matching record decides MyEnemy[16]'s
                // position.
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }





        }
        else if (GameRecord.SelectedLevel == 17)
        {
            // Level 17: two members (i = 1 to 2) get slots 1 and 2 only.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level17paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level17paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // MyEnemy[17] on Level17paths[4].
            MyEnemy[17].gameObject.SetActive(true);
            MyEnemy[17].transform.position = Level17paths[4].transform.position;
            MyEnemy[17].GetComponent<SWS.splineMove>().SetPath(Level17paths[4].GetComponent<SWS.PathManager>());

        }
        else if (GameRecord.SelectedLevel == 18)
        {

            // Level 18 is record-driven; only slots 1 to 3 of Level18paths are read.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level18paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level18paths[pathIndex].GetComponent<SWS.PathManager>());

                // Fetched once per crowd member; MyEnemy[18] is placed from the record named 18.
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }


        }
        else if (GameRecord.SelectedLevel == 19)
        {


            // Level 19: path-driven, with Level19paths.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level19paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level19paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[19] on Level19paths[4].
            MyEnemy[19].gameObject.SetActive(true);
            MyEnemy[19].transform.position = Level19paths[4].transform.position;
            MyEnemy[19].GetComponent<SWS.splineMove>().SetPath(Level19paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 20)
        {

            // Level 20 is record-driven; its enemy needs a record named 20 and at least one crowd
            // member past index 0.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level20paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level20paths[pathIndex].GetComponent<SWS.PathManager>());

                // Same per-member record lookup as level 5, here for MyEnemy[20].
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }


        }
        else if (GameRecord.SelectedLevel == 21)
        {

            // Level 21 is record-driven; Level21paths serves only the crowd.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level21paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level21paths[pathIndex].GetComponent<SWS.PathManager>());

                // Record lookup for MyEnemy[21], repeated for each crowd member.
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }


        }


        else if (GameRecord.SelectedLevel == 22)
        {

            // Level 22: crowd on Level22paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level22paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level22paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[22] on Level22paths[4].
            MyEnemy[22].gameObject.SetActive(true);
            MyEnemy[22].transform.position = Level22paths[4].transform.position;
            MyEnemy[22].GetComponent<SWS.splineMove>().SetPath(Level22paths[4].GetComponent<SWS.PathManager>());



        }
        else if (GameRecord.SelectedLevel == 23)
        {

            // Level 23 is record-driven; its enemy's position comes only from the level records.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level23paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level23paths[pathIndex].GetComponent<SWS.PathManager>());


                // Per-member record fetch for MyEnemy[23].
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }

        }

        else if (GameRecord.SelectedLevel == 24)
        {


            // Level 24: crowd on Level24paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level24paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level24paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }



            // MyEnemy[24] on Level24paths[4].
            MyEnemy[24].gameObject.SetActive(true);
            MyEnemy[24].transform.position = Level24paths[4].transform.position;
            MyEnemy[24].GetComponent<SWS.splineMove>().SetPath(Level24paths[4].GetComponent<SWS.PathManager>());





        }

        else if (GameRecord.SelectedLevel == 25)
        {
            // Level 25 is record-driven; only slots 1 to 3 of Level25paths are read.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level25paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level25paths[pathIndex].GetComponent<SWS.PathManager>());


                // Per-member record fetch for MyEnemy[25].
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }

        }

        else if (GameRecord.SelectedLevel == 26)
        {
            // Level 26: path-driven, with Level26paths.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level26paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level26paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // MyEnemy[26] on Level26paths[4].
            MyEnemy[26].gameObject.SetActive(true);
            MyEnemy[26].transform.position = Level26paths[4].transform.position;
            MyEnemy[26].GetComponent<SWS.splineMove>().SetPath(Level26paths[4].GetComponent<SWS.PathManager>());
        }

        else if (GameRecord.SelectedLevel == 27)
        {
            // Level 27 is record-driven; its enemy needs a record named 27.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level27paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level27paths[pathIndex].GetComponent<SWS.PathManager>());


                // Per-member record fetch for MyEnemy[27].
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }

        }

        else if (GameRecord.SelectedLevel == 28)
        {

            // Level 28: crowd on Level28paths slots 1 to 3.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level28paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level28paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }


            // MyEnemy[28] on Level28paths[4].
            MyEnemy[28].gameObject.SetActive(true);
            MyEnemy[28].transform.position = Level28paths[4].transform.position;
            MyEnemy[28].GetComponent<SWS.splineMove>().SetPath(Level28paths[4].GetComponent<SWS.PathManager>());



        }

        else if (GameRecord.SelectedLevel == 29)
        {


            // Level 29 is record-driven; Level29paths serves only the crowd.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level29paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level29paths[pathIndex].GetComponent<SWS.PathManager>());

                // Per-member record fetch for MyEnemy[29].
                levelcontainer container = levelcontainer.Load(path);
                foreach (Level lvl in container.Levels)
                {

                    if (GameRecord.SelectedLevel == lvl.name)
                    {
                        MyEnemy[GameRecord.SelectedLevel].transform.position = new Vector3(lvl.enemyPosX, lvl.enemyPosY, lvl.enemyPosZ);
                        MyEnemy[GameRecord.SelectedLevel].gameObject.SetActive(true);
                    }
                }

                pathIndex++;
            }
        }

        else if (GameRecord.SelectedLevel == 30)
        {

            // Level 30, the highest handled; MyEnemy must reach index 30.
            for (var i = 1; i < MyAudience.Length; i++)
            {
                if (pathIndex % 4 == 0)
                {

                    pathIndex = 1;
                }
                MyAudience[i].transform.position = Level30paths[pathIndex].transform.position;
                MyAudience[i].GetComponent<SWS.splineMove>().SetPath(Level30paths[pathIndex].GetComponent<SWS.PathManager>());
                pathIndex++;
            }

            // MyEnemy[30] on Level30paths[4].
            MyEnemy[30].gameObject.SetActive(true);
            MyEnemy[30].transform.position = Level30paths[4].transform.position;
            MyEnemy[30].GetComponent<SWS.splineMove>().SetPath(Level30paths[4].GetComponent<SWS.PathManager>());
        }
    }

    /// <summary>
    /// Does no per-frame work; all placement happens in GameStart.
    /// </summary>
    void Update()
    {



    }


}

/*
 * Runs one bedtime scene. Start logs the screen, loads a voice clip chosen by the current language
 * and scene key, plays a start sound, and after one second starts the mother's animator. Each
 * frame, Update polls input: Escape loads build index 1; a mouse press raycasts for an object
 * tagged "GameItem", and the release hands its type to f_ButClick. Clicking the bed sends both
 * characters to their destinations, arms the lamp and the sleep timer, and pans the camera. After
 * that, clicks on the characters, their toys and the lamp choose animations and sounds from each
 * character's bed and book state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DordeTia;

public class C_MainGame4 : MonoBehaviour
{
    public BoxCollider m_Bedl;
    public GameObject ms_Dark;
    private C_GameItem mc_GameItem;
    public C_Char mc_Mama;
    public C_Char mc_Papa;
    public Vector3 m_PapaDest;
    public Vector3 m_MamaDest;
    /// <summary>
    /// Stays false until the bed is clicked, so the lamp does nothing before then.
    /// </summary>
    public bool islampOn;
    public float m_TimeToSleap;
    private float m_Time;

    /// <summary>
    /// Becomes true once the timer has run out, and it never resets. From then on every toy click
    /// plays animation 2.
    /// </summary>
    private bool timeSleep;
    private bool m_StartTimer;

    /// <summary>
    /// Next animation index for each toy. While a character is in bed it cycles 1, 2, 1, 2.
    /// </summary>
    private int countP = 1;
    private int countM = 1;

    private AudioClip m_auClip;

    void Start()
    {
        GoogleAnalytics.Instance.LogScreen("game");


        m_Time = Time.time;

        m_auClip = CK_LoadData.f_LoadData<AudioClip>(((CK_Locale.me_Local)(C_Lang.curentLangCount)).ToString() + "/" + C_MainMenu.m_CurentKeyScene.ToString());

        // The integer Random.Range excludes its upper bound, so this picks an index from 1 to
        // Count-1 and never chooses entry 0.
        CK_Audio.f_PlayOneShotSound(C_Audio.instance.AudioSource, C_Audio.instance.ml_AudioStart[Random.Range(1, C_Audio.instance.ml_AudioStart.Count)]);
        Invoke("f_StartAn", 1);
    }

    void Update()
    {
        f_Click();
        f_TimeToSleep();
    }

    #region click
    void f_Click()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
        if (Input.GetMouseButtonDown(0))
        {
            f_GetItem();
        }
        if (Input.GetMouseButtonUp(0))
        {
            // Only a press that hit a GameItem sets the item. The release position is not checked,
            // and clearing the item afterwards stops a later release from firing it again.
            if (mc_GameItem != null)
            {
                f_ButClick(mc_GameItem.f_GetType());
                mc_GameItem = null;
            }
        }
    }
    void f_GetItem()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 500))
        {
            if (hit.collider.CompareTag("GameItem"))
            {
                mc_GameItem = hit.collider.GetComponent<C_GameItem>();
            }
        }
    }
    void f_ButClick(C_Enums.GameItem me_But)
    {

        switch (me_But)
        {
            case C_Enums.GameItem.bed:
                C_AudioInv.Instance.f_PLaySound(2);
                // Turning off the bed's collider makes the raycast miss the bed, so this setup
                // runs only once.
                m_Bedl.enabled = false;

                mc_Mama.f_BoxOff();
                mc_Papa.f_BoxOff();
                m_StartTimer = true;

                mc_Mama.dest = m_MamaDest;
                mc_Papa.dest = m_PapaDest;
                mc_Mama.canMove = true;
                mc_Papa.canMove = true;
                islampOn = true;
                mc_Mama.f_Move();
                mc_Papa.f_Move();
                mc_Mama.f_SetAnimation(1);
                mc_Papa.f_SetAnimation(1);
                // Moves each character's click box to a new offset from its transform.
                mc_Papa.gameObject.GetComponent<BoxCollider>().center = new Vector3(3, 2.7f, 0); 
                mc_Mama.gameObject.GetComponent<BoxCollider>().center = new Vector3(7.36f, 2.8f, 0);
                StartCoroutine(c_MoveCamera(new Vector3(-2.64f, -0.29f, -10)));
                break;

            case C_Enums.GameItem.papa:
                // Papa sequence: out of bed, sound 9 and animation 0. In bed, the first click sets
                // m_isbookRead and plays animation 4. The second raises m_BokReadCount to 1 and
                // plays animation 5. Every later click takes the branch with sound 11 and
                // animation 2.
                if (!mc_Papa.m_inBad)
                {
                    C_AudioInv.Instance.f_PLaySound(9);
                    mc_Papa.f_SetAnimation(0);
                }
                else if (mc_Papa.m_BokReadCount >= 1)
                {
                    C_AudioInv.Instance.f_PLaySound(11);
                    mc_Papa.f_SetAnimation(2);
                }
                else if (mc_Papa.m_BokReadCount == 0)
                {

                    if (!mc_Papa.m_isbookRead)
                    {
                        mc_Papa.m_isbookRead = true;
                        mc_Papa.f_SetAnimation(4);
                    }
                    else
                    {
                        mc_Papa.m_BokReadCount++;
                        mc_Papa.f_SetAnimation(5);
                    }
                }
                break;
            case C_Enums.GameItem.mama:
                if (!mc_Mama.m_inBad)
                {
                    C_AudioInv.Instance.f_PLaySound(8);
                    mc_Mama.f_SetAnimation(0);
                }
                else if (mc_Mama.m_BokReadCount >= 1)
                {
                    C_AudioInv.Instance.f_PLaySound(10);
                    mc_Mama.f_SetAnimation(2);
                }
                else if (mc_Mama.m_BokReadCount == 0)
                {

                    if (!mc_Mama.m_isbookRead)
                    {
                        mc_Mama.m_isbookRead = true;
                        mc_Mama.f_SetAnimation(4);
                    }
                    else
                    {
                        mc_Mama.m_BokReadCount++;
                        mc_Mama.f_SetAnimation(5);
                    }
                }
                break;
            case C_Enums.GameItem.lamp:
                if (islampOn)
                {
                    // Mixes a random end clip (any index from 0) with the clip loaded in Start,
                    // then shows the dark overlay.
                    C_Audio.instance.f_PlayComposite(C_Audio.instance.ml_AudioEnd[Random.Range(0, C_Audio.instance.ml_AudioEnd.Count)], m_auClip);
                    ms_Dark.SetActive(true);
                    mc_Mama.f_SetAnimation(3);
                    mc_Papa.f_SetAnimation(3);
                }
                break;

            case C_Enums.GameItem.mamarebbit:
                if (!mc_Mama.m_inBad)
                {
                    mc_Mama.f_SetAnimation(0);
                }
                else if (mc_Mama.m_inBad)
                {


                    // Example with timeSleep false: countM starts at 1, giving animation 1, then
                    // 2. At 3 it wraps back to 1. Once timeSleep is true it is forced to 2 on
                    // every click.
                    if (countM >= 3)
                    {
                        countM = 1;
                    }
                    if (timeSleep)
                    {
                        countM = 2;
                    }

                    mc_Mama.f_SetAnimation(countM);
                    countM++;
                }
                break;

            case C_Enums.GameItem.paparebbit:
                if (!mc_Papa.m_inBad)
                {
                    mc_Papa.f_SetAnimation(0);
                }
                else if (mc_Papa.m_inBad)
                {


                    if (countP >= 3)
                    {
                        countP = 1;
                    }
                    if (timeSleep)
                    {
                        countP = 2;
                    }

                    mc_Papa.f_SetAnimation(countP);
                    countP++;
                }
                break;
            default:
                print("default");
                break;
        }
    }

    #endregion
    void f_StartAn()
    {
        mc_Mama.ma_Animator.SetBool("start", true);
    }

    void f_TimeToSleep()
    {
        // m_Time comes from Start, not from the bed click, so the delay counts from scene start.
        // For example, Start at 2 s with m_TimeToSleap 30 means sleep begins after 32 s, but only
        // once the bed has been clicked. After that it prints on every frame.
        if (m_Time + m_TimeToSleap < Time.time && m_StartTimer)
        {
            timeSleep = true;

            print("sleep");
        }
    }

    IEnumerator c_MoveCamera(Vector3 dest)
    {
        // MoveTowards moves at 4 units per second and lands exactly on dest once it is within one
        // step. That makes the exact x comparison true and ends the loop.
        while (Camera.main.gameObject.transform.position.x != dest.x)
        {
            Camera.main.gameObject.transform.position = Vector3.MoveTowards(Camera.main.gameObject.transform.position, dest, Time.deltaTime * 4);
            yield return null;
        }

    }
}

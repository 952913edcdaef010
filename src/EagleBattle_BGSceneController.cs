/*
 * Picks and shows the battle background pair, a back and a front sprite taken from two parallel
 * arrays by the shared index StaticStatus_Game.nowBGEagleBattle. ChangeBGAtStart may randomise
 * that index and applies it at once. ChangeBGAtQuest advances it on every fifteenth quest, plays a
 * fade effect and sound, and applies the new sprites one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_BGSceneController : MonoBehaviour
{
    [Header("Img BG")]
    public Sprite[] bg_pics;
    /// <summary>
    /// Indexed together with bg_pics, so it needs at least as many entries.
    /// </summary>
    public Sprite[] bg_front_pics;

    [Header("UI GameObject")]
    public Image bg;
    public Image bg_front;

    [Header("Effect")]
    public GameObject FadeEffectNewScene;
    public AudioClip FadeEffectNewScene_sound;

    [Tooltip("Normal Variable")]
    private int modNumber = 15;

    public void ChangeBGAtStart()
    {
        CheckBGMaxQuest();
    }
    public void ChangeBGAtQuest()
    {
        CheckBGAtQuest();
    }
    void EffectChangeScene()
    {
        AudioSource.PlayClipAtPoint(FadeEffectNewScene_sound,transform.position);
        // Clones the effect template under the same parent, copies its local scale and position,
        // then activates the copy.
        GameObject newEffect_ChangeScene = Instantiate(FadeEffectNewScene, transform.position, transform.rotation) as GameObject;
        newEffect_ChangeScene.transform.parent = FadeEffectNewScene.transform.parent;
        newEffect_ChangeScene.transform.localScale = FadeEffectNewScene.transform.localScale;
        newEffect_ChangeScene.transform.localPosition = FadeEffectNewScene.transform.localPosition;
        newEffect_ChangeScene.SetActive(true);

    }
    void CheckBGMaxQuest()
    {
        if (StaticStatus_Quest.NowQuest.nowQuestNumber >= StaticStatus_Quest.NowQuest.maxQuestNumber && StaticStatus_Game.toggleScene == 1)
        {
            // Random.Range with int bounds excludes the upper bound, so the index lands in 0 to
            // bg_pics.Length - 1.
            StaticStatus_Game.nowBGEagleBattle = Random.Range(0, bg_pics.Length);
        }

        SetBG();
    }
    void CheckBGAtQuest()
    {
        // With modNumber 15 this fires at quests 15, 30, 45 and so on below the maximum; past the
        // last picture the index wraps, so index 2 of 3 pictures becomes 0.
        if (StaticStatus_Quest.NowQuest.nowQuestNumber % modNumber == 0 && StaticStatus_Quest.NowQuest.nowQuestNumber>1 && StaticStatus_Quest.NowQuest.nowQuestNumber< StaticStatus_Quest.NowQuest.maxQuestNumber)
        {
            StaticStatus_Game.nowBGEagleBattle++;
            if (StaticStatus_Game.nowBGEagleBattle > bg_pics.Length - 1)
            {
                StaticStatus_Game.nowBGEagleBattle = 0;
            }

            // Invoke finds SetBG by its name string after one second, while the fade starts at
            // once; renaming SetBG requires changing this string too.
            Invoke("SetBG",1f);
            EffectChangeScene();

        }
    }
    void SetBG()
    {
            bg.sprite = bg_pics[StaticStatus_Game.nowBGEagleBattle];
            bg_front.sprite = bg_front_pics[StaticStatus_Game.nowBGEagleBattle];
    }
}

/*
 * Drives a team character's timed attack loop on each physics step. Once activated, a countdown
 * starting at startTime fires an attack every waitTime seconds, passing delayAttack to the attack
 * point and raising the Animator's Attack flag. It clears the flag again once the Attack state is
 * playing.
 */
using UnityEngine;

public class EagleBattle_TeamCharacter : MonoBehaviour
{
    public string teamName;
    public float startTime = 0;
    public float waitTime;
    public float delayAttack = 0;
    public Animator myAnimator;
    public GameObject myCharacter;
    public EagleBattle_AttackPoint attackPoint;

    float time;
    bool isActive;

    void FixedUpdate()
    {
        BackToIdle();
    }

    void SetStopAttack()
    {
        isActive = false;
        SetIdle();
    }
    void SetResumeAttack()
    {
        isActive = true;
    }

    void SetActiveCharacter()
    {
        isActive = true;
        time = startTime;
        myCharacter.SetActive(true);
        SetIdle();
    }

    void BackToIdle()
    {
        if(isActive)
        {
            time -= Time.fixedDeltaTime;

            if(time < 0)
            {
                // The timer is reset even when SetAttack returns early because of isStopAttack, so
                // a skipped attack waits a full waitTime.
                time = waitTime;
                SetAttack();
            }
            else
            {
                if(myAnimator.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
                {
                    SetIdle();
                }
            }
        }
        
    }

    void SetIdle()
    {
        myAnimator.SetBool("Attack", false);
    }

    void SetAttack()
    {
        if(StaticStatus_Game.isStopAttack)
        {
            return;
        }

        attackPoint.Attack(delayAttack);
        myAnimator.SetBool("Attack", true);
    }
}

/*
 * Five seconds after start the ray image appears and the boy moves to z 56 over one second. A
 * "drop" trigger starts his fall, a "Hook" after that hangs him on a rope, and reaching "Respawn"
 * either completes the level three seconds later if he was hooked or plays his death.
 */
using UnityEngine;
using DG.Tweening;

public class susideboy : MonoBehaviour
{
    public Animator boyAnim;
    public GameObject rope, heroRope, hook;
    /// <summary>
    /// hooked counts only after the boy has dropped: a hook before the drop is ignored.
    /// </summary>
    bool dropped, hooked;
    public GameObject rayImage;
    void Start()
    {
        rayImage.SetActive(false);
        Invoke("MoveCharactor", 5);   
    }


    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "drop")
        {
            other.gameObject.SetActive(false);
            dropped = true;
            boyAnim.SetTrigger("drop");
        }
        else if (other.tag == "Hook")
        {
            // A hook touching the boy before the drop does nothing and stays active, so it can
            // still catch him later.
            if (dropped)
            {
                hooked = true;
                other.gameObject.SetActive(false);
                gameObject.GetComponent<Rigidbody>().angularDrag = 5;
                rope.SetActive(true);
                boyAnim.SetTrigger("hang");
            }
            
        }
        else if (other.tag == "Respawn")
        {
            // The respawn object is hidden in both branches, so a second contact with it cannot
            // trigger again.
            other.gameObject.SetActive(false);
            if (hooked)
            {
                heroRope.SetActive(true);
                hook.SetActive(true);
                rope.SetActive(false);
                boyAnim.SetTrigger("sad");
                Invoke("LevelComplete", 3);
            }
            else
            boyAnim.SetTrigger("death");
        }
    }

    void MoveCharactor()
    {
        rayImage.SetActive(true);
        boyAnim.SetTrigger("idle");
        transform.DOMoveZ(56, 1);
    }

    void LevelComplete()
    {
        GameManager.instance.LevelComplete();
    }
}

/*
 * Plays the named take on the linked Animation whenever this object is enabled and stops it on
 * disable; the linked transform must carry an Animation.
 */
using UnityEngine;

public class Script_AnimationIncludedObject : MonoBehaviour
{
    public Transform TransformWithAnimation;
    public string TheTakeToPlay = "Default Take";


    void OnEnable()
    {
        TransformWithAnimation.GetComponent<Animation>().Play(TheTakeToPlay);
    }

    void OnDisable()
    {
        TransformWithAnimation.GetComponent<Animation>().Stop(TheTakeToPlay);
    }
}

/*
 * Holds the inspector references that BossCarControll reads when a boss initializes.
 */
using UnityEngine;

public class BossConfig : MonoBehaviour
{
    public Transform Info;	//载具信息

    public CarSoundSys CarAudio;	//载具音效

    public Transform Modle;//载具 模型

    public DriverExpressionSystem CurDriverExpression;

	public Animator BossAnimator;
}

/*
 * Animator state behaviour that adds no logic of its own.
 */
using UnityEngine;

public class IdleBallBehavior : StateMachineBehaviour
{
}

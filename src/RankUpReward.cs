/*
 * Adds no behaviour: the component declares no members of its own.
 */
using UnityEngine;

public class RankUpReward : MonoBehaviour {

}

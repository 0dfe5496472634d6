using UnityEngine;

// The game's core script, which CustomTimer.coreLink points at; nothing here calls a member of it.
public class GameScript : MonoBehaviour {
}

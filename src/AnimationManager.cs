using UnityEngine;

/// <summary>
/// The component on each monster that easy lists in obj_monster; nothing calls a member of it yet.
/// </summary>
public class AnimationManager : MonoBehaviour {}

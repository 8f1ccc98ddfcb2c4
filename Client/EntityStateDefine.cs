using calrivio;

/// <summary>
/// Game states as EntityView.GameState holds them.
/// </summary>
public static class AGameState
{
    public const int InGame = EntityView.GameState_Running;
}

/// <summary>
/// Game states named by scene; MAIN_CITY is the running game in a city.
/// </summary>
public enum GameState
{
    NONE = EntityView.GameState_None,
    LOGIN = EntityView.GameState_Login,
    LOADING = EntityView.GameState_Loading,
    MAIN_CITY = EntityView.GameState_Running,
}

/// <summary>
/// Kinds of the last segment of a found path (CommandMoveBase_CSharp.SetPathOverFlag); a
/// Highlander segment is the final one that reaches the goal.
/// </summary>
public enum LastPathSegmentEnum : byte
{
    None = 0,
    Highlander = 1,
}

/// <summary>
/// Bits of EntityMoveComponent.UpdateFlag (see MoveUpdateFlag); CHECK_SINK_FORBIDDEN asks the next
/// update to correct the ground height instead of letting the entity sink.
/// </summary>
public enum Entity_Mover_Updateflag : byte
{
    CHECK_SINK_FORBIDDEN = (byte)MoveUpdateFlag.Mask_UpdateGroundHeightState,
}

public static class AI
{
    /// <summary>
    /// Sub types of pet and NPC entities (EntityViewProperty.EntitySubType).
    /// </summary>
    public enum PetType
    {
        NONE = 0,
        PET = 1,
        MOUNT = 2,
        STATIC_NPC = 3,
        MONSTER_NPC = 4,
        CallWorkerPet = 5,
    }
}

/// <summary>
/// The career levels, numbered from 0 like the saved "completed" count, so a fresh save opens
/// Level1 and completed = N opens the level after N.
/// </summary>
public enum Levels {
	Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12
}

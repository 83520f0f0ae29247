/// <summary>
/// Three water quality levels; larger value means higher level.
/// </summary>
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0,
}

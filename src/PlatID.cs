/// <summary>
/// Plat layouts. The numbers (0 to 7 in this order) are stored as "id" in the plat layout files.
/// </summary>
public enum PlatID
{
    tEnd,
    t30_1_0,
    t20_2_180,
    t20_2_80,
    t20_1_0,
    t10_2_180,
    t10_2_80,
    t10_1_0
}

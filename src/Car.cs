/// <summary>
/// The car chosen on the car-selection screen, read by gameplay.Start.
/// </summary>
public class Car {
	public static bool c1, c2, c3;
}

/// <summary>
/// The aiming of the tower's second part; it faces the ball the same way as Target2.
/// </summary>
public class Target_ : Target2 {
}

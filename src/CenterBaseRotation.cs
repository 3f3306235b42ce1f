/// <summary>
/// The train selection's rotating base.
/// </summary>
public class CenterBaseRotation : rotateComponent {
}

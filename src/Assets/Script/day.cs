/// <summary>
/// Names the two sky states; as an enum, day is 0 and night is 1.
/// </summary>
public enum day { day, night }

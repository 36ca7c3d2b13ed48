/// <summary>
/// Void callback signature that receives the NewGuidelines value of a finished guide.
/// </summary>
public delegate void FinishNewGuide(NewGuidelines type);

/// <summary>
/// Generic interface with a single method that receives one value of type T and returns nothing.
/// </summary>
public interface Controller<T>
{
    void ReceiveCommnad(T dicBtn);
}

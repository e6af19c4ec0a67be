namespace ObdeVio.Services;

/// <summary>One shared instance of T, made on first use.</summary>
public class Singleton<T> where T : class, new()
{
    static readonly Lazy<T> instance = new Lazy<T>(() => new T());
    public static T Instance => instance.Value;
}

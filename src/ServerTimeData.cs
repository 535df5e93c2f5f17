/// <summary>
/// Serializable holder for a time string, seconds remaining and a state.
/// </summary>
[System.Serializable]
public class ServerTimeData
{
    public string time;
    public float timeRemaining;
    public string state;
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The balance game while the car drives on two wheels. The balance starts just off centre and
/// runs off faster the further out it is and the higher the car's hardness; the player's steering
/// pushes it back (steer left against a lean to the right). It falls when it reaches either end.
/// This object is the bar: shown while tilting, hidden by StopTilt.
/// </summary>
public class BalanceBar : MonoBehaviour
{
    /// <summary>
    /// Optional display of the balance: 0.5 is the centre, 0 and 1 the ends.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// Run-off speed per unit of hardness, e.g. hardness 0.2 runs off at 0.3 to 1.3 per second
    /// from centre to end.
    /// </summary>
    public float fallSpeed = 5f;
    /// <summary>
    /// How far per second full steering pushes the balance.
    /// </summary>
    public float pushSpeed = 1.5f;

    /// <summary>
    /// How far off centre the balance is, 0 to 1.
    /// </summary>
    public float nowPercent
    {
        get { return Mathf.Abs(balance); }
    }
    /// <summary>
    /// True once the balance has fallen; cleared by StopTilt.
    /// </summary>
    public bool isover = false;

    private bool isTilting = false;
    private float hardness;
    // -1 (left end) to 1 (right end), 0 is balanced.
    private float balance;

    public void StartTilt(float hardness)
    {
        this.hardness = hardness;
        balance = Random.Range(0, 2) == 0 ? -0.05f : 0.05f;
        isover = false;
        isTilting = true;
        gameObject.SetActive(true);
        ShowBalance();
    }

    /// <summary>
    /// Ends the game and resets it; InGame calls it every frame while the car is not tilting.
    /// </summary>
    public void StopTilt()
    {
        isTilting = false;
        balance = 0;
        isover = false;
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (!isTilting || isover)
        {
            return;
        }
        float steer = Mathf.Clamp(InGame.single.GetCarInput().value, -1, 1);
        float runOff = Mathf.Sign(balance) * hardness * fallSpeed * (0.3f + Mathf.Abs(balance));
        balance += (runOff + steer * pushSpeed) * Time.deltaTime;
        if (Mathf.Abs(balance) >= 1)
        {
            balance = Mathf.Sign(balance);
            isover = true;
        }
        ShowBalance();
    }

    void ShowBalance()
    {
        if (slider != null)
        {
            slider.value = 0.5f + balance * 0.5f;
        }
    }
}

using UnityEngine;

/// <summary>
/// Trick zone on the track: the vehicle driving through shows the trick on the HUD and reports its score
/// to the HUD's Handle(trickName)Trick.
/// </summary>
public class TricksHandler : MonoBehaviour
{
    public static string trickString = string.Empty;
    public string trickName;
    public int score;

    void OnTriggerEnter(Collider other)
    {
        if (!other.GetComponent<EVP.VehicleController>())
            return;
        trickString = trickName + " +" + score;
        SingeltonBase<SubMenusManager>.Instance.hud.SendMessage("Handle" + trickName + "Trick", score);
    }

    void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<EVP.VehicleController>())
            trickString = string.Empty;
    }
}

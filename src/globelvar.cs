/// <summary>
/// Game-wide flags and counters shared by the boards, backmusic and the spinner. Being static, they
/// outlive a scene reload.
/// </summary>
public class globelvar
{
    /// <summary>
    /// New-game requests, raised by backmusic.sstart or mstart and cleared by the board's Update once
    /// it has reset.
    /// </summary>
    public static bool sstart, mstart;
    /// <summary>
    /// Which board is playing; set by the board's Start.
    /// </summary>
    public static bool singleplayer, multiplayer;
    public static bool spinneractivate;
    /// <summary>
    /// Player 1's pips toward the spinner, which is offered at 20.
    /// </summary>
    public static int movecount;
    /// <summary>
    /// The spinner's last result, set by the segment under the pointer.
    /// </summary>
    public static int spinnum;
}

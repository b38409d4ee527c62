using UnityEngine;

/// <summary>
/// Any class that wants to receive updates from the real-time multiplayer API
/// should implement this interface.
/// </summary>
public interface MPUpdateListener {

    /// <summary>
    /// This method will be called when we receive a position update from a competitor
    /// </summary>
    /// <param name="participantId">The opponent's ID.</param>
    /// <param name="posX">The opponent's position.</param>
    /// <param name="posY">The opponent's position (vertical).</param>
    /// <param name="posZ">The opponent's position.</param>
    /// <param name="rotX">The opponent's rotation.</param>
    /// <param name="rotY">The opponent's rotation (vertical).</param>
    /// <param name="rotZ">The opponent's rotation.</param>
    /// <param name="velX">The opponent's velocity.</param>
    /// <param name="velY">The opponent's velocity (vertical).</param>
    /// <param name="velZ">The opponent's velocity.</param>
    void UpdateReceived(string participantId, float posX, float posY, float posZ, 
			float rotX, float rotY, float rotZ, float velX, 
			float velY, float velZ);

    /// <summary>
    /// Signals that a peer finished the race.
    /// </summary>
    /// <param name="senderId">The ID of the participant that finished.</param>
    /// <param name="finalTime">Final Time.</param>
    void PlayerFinished(string senderId,float finalTime);

    /// <summary>
    /// Signals that a peer is ready.
    /// </summary>
    /// <param name="senderId">The ID of the participant that is ready.</param>
    /// <param name="carType">The car type chosen.</param>
    void PlayerReady(string senderId, int carType);

    /// <summary>
    /// Sends lag check acknowledgement.
    /// </summary>
    /// <param name="senderId">The ID of the participant that sent the ping.</param>
    void PlayerPing(string senderId);
    /// <summary>
    /// Receives ping result.
    /// </summary>
    /// <param name="senderId">The ID of the participant that sent the ping return.</param>
    void PlayerPingReturn(string senderId);

    /// <summary>
    /// Sends start race acknowledgement.
    /// </summary>
    /// <param name="senderId">The ID of the participant that says he is ready to race.</param>
    void PlayerStartRace(string senderId);

    /// <summary>
    /// Sends passed lap information.
    /// </summary>
    /// <param name="senderId">The ID of the participant that sent lap information.</param>
    /// <param name="lapNro">Lap number.</param>
    /// <param name="passTime">Passed time.</param>      
    void PlayerLap(string senderId, int lapNro, float passTime);

    //player Disconnected
    void CompetitorDisconnected();
    /// <summary>
    /// Neither disconnect callback takes a participant id. An implementer cannot tell from the
    /// arguments which connection ended.
    /// </summary>
    void disconnectedFromGame();

}

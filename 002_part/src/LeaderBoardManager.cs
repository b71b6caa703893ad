using System.Collections.Generic;
using UnityEngine;

public class LeaderBoardManager : MonoBehaviour
{
    public static LeaderBoardManager leaderBoardManager;

    // Every ship in the battle; a ship adds itself on Awake and leaves when destroyed.
    public List<BaseShipModel> leaderBoardList = new List<BaseShipModel>();

    void Awake()
    {
        leaderBoardManager = this;
    }
}

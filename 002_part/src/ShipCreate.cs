/*
 * Spawns ships on the ocean. Start places the player, then an initial batch of AI ships, then
 * starts a loop that refills AI ships whenever the leaderboard list drops below GameManager's
 * maxShipCreate. Each spawn point is a random spot within oceanAreaLength on x and z that isOpen
 * finds free of Ship-tagged colliders. AI ship XP is scaled from the player's XP, which the refill
 * loop copies into GameManager.playerXp on each tick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShipCreate : MonoBehaviour {
    float createArea;

    public static ShipCreate shipCreate;

    WaitForEndOfFrame endFrame;
    WaitForSeconds waitSecond;

    int maxXp;

    // Use this for initialization
    void Start () {
        // These yield instructions are cached once and reused by every coroutine, so the refill
        // interval stays at the shipCreateTime read here.
        endFrame = new WaitForEndOfFrame();
        waitSecond = new WaitForSeconds(GameManager.gameManager.shipCreateTime);

        shipCreate = this;
        createArea = GameManager.gameManager.oceanAreaLength;

        CreatePlayer();
        CreateShips();
        StartCoroutine(CreateEnum());
    }

    string shipTag = "Ship";

    public void CreateShips()
    {
        StartCoroutine(CreateShipEnum());
    }

    IEnumerator CreateShipEnum()
    {
        // i grows only after a free position is found, so the loop retries without a cap, one
        // frame per failure, until all maxShipCreate ships are placed.
        for (int i=0; i<GameManager.gameManager.maxShipCreate;)
        {
            Vector3 pos;
            while (true)
            {
                pos = new Vector3(Random.Range(-createArea, createArea), 0, Random.Range(-createArea, createArea));
                if (isOpen(pos))
                {
                    break;
                }
                else
                {
                    
                    yield return endFrame;
                }
            }
            i++;
            StartCoroutine(Create(pos));
        }
    }

    int count;
    IEnumerator CreateEnum()
    {
        while (true)
        {
            yield return waitSecond;
            if (PrefabManager.prefabManager.player != null && PrefabManager.prefabManager.player.GetComponent<BaseShipModel>())
            {
                GameManager.playerXp = PrefabManager.prefabManager.player.GetComponent<BaseShipModel>().totalXp;
            }
            // Refill only when the leaderboard holds fewer entries than the cap. Ships are then
            // added one per frame until the count reaches it.
            if (LeaderBoardManager.leaderBoardManager.leaderBoardList.Count < GameManager.gameManager.maxShipCreate)
            {
                bool gaveUp = false;
                while (true)
                {
                    count = 0;
                    Vector3 pos;
                    while (true)
                    {
                        count++;
                        pos = new Vector3(Random.Range(-createArea, createArea), 0, Random.Range(-createArea, createArea));
                        if (isOpen(pos))
                        {
                            break;
                        }
                        else
                        {
                            // count is reset for each ship, so a ship is abandoned on its 21st
                            // failed position. Giving up ends this tick's refill until the next
                            // interval.
                            if (count>20)
                            {
                                gaveUp = true;
                                break;
                            }
                            
                            yield return endFrame;
                        }
                    }

                    if (gaveUp)
                    {
                        break;
                    }
                    
                    StartCoroutine(Create(pos));
                    yield return endFrame;
                    
                    if (LeaderBoardManager.leaderBoardManager.leaderBoardList.Count >= GameManager.gameManager.maxShipCreate)
                    {
                        break;
                    }
                }
            }
        }
    }
    

    IEnumerator Create(Vector3 pos)
    {
        maxXp = 0;
        // maxXp sums i + levelUpSum for i from firstUpgrade-1 down to 1. firstUpgrade 4 and
        // levelUpSum 10 give 13+12+11 = 36, and a firstUpgrade of 1 or less gives 0.
        for (int i=GameManager.gameManager.firstUpgrade-1;i>0;i--)
        {
            maxXp += i + GameManager.gameManager.levelUpSum;
        }

        int xp;
        // Before the player has any XP, a ship gets 0 to maxXp-1. On rolls of 86 to 99 (14 of
        // 100), it instead gets between maxXp and twice maxXp.
        if (GameManager.playerXp==0)
        {
            xp = Random.Range(0, maxXp);
            if (Random.Range(0,100)>85)
            {
                xp = Mathf.RoundToInt(maxXp * Random.Range(1f, 2f));
            }
            
        }
        else
        {
            // Otherwise the XP falls between a fifth and four fifths of the player's, so 100 XP
            // gives 20 to 79.
            xp = Random.Range((int)GameManager.playerXp / 5, (int)(GameManager.playerXp / 1.25f)) ;
        }

        // Every AI ship is a Sloop with a whole-degree yaw of 0 to 359. It starts in lookState at
        // level 1, with the XP drawn above.
        GameObject spawned = Instantiate(PrefabManager.prefabManager.shipClass.Sloop, pos, Quaternion.Euler(new Vector3(0, Random.Range(0,360))));
        spawned.AddComponent<AIControl>();
        spawned.GetComponent<StateController>().currentState = PrefabManager.prefabManager.lookState;
        spawned.GetComponent<StateController>().remainState = PrefabManager.prefabManager.remain;
        spawned.GetComponent<BaseShipModel>().shipLevel = 1;
        spawned.GetComponent<BaseShipModel>().totalXp = xp;
       
        yield return endFrame;
    }

    Collider[] hitColliders;
    public bool isOpen(Vector3 center)
    {
        
        // Any Ship-tagged collider within shipCreateLenght of the point rules it out; other
        // colliders do not.
        hitColliders = Physics.OverlapSphere(center, GameManager.gameManager.shipCreateLenght);
        for (int i = 0; i < hitColliders.Length; i++)
        {
            if (hitColliders[i].CompareTag(shipTag))
            {
                return false;
            }
        }
        return true;
    }

    public void CreatePlayer()
    {
        StartCoroutine(CreatePlayerEn());
    }

    public IEnumerator CreatePlayerEn()
    {
        Vector3 pos;
        while (true)
        {
            // x and z range over [-createArea+2, createArea-2].
            pos = new Vector3(Random.Range(-createArea + 2, createArea - 2), 0, Random.Range(-createArea + 2, createArea - 2));
            if (isOpen(pos))
            {
                break;
            }
            else
            {
                yield return endFrame;
            }
        }
        // The player is stored in PrefabManager so that CreateEnum can read its totalXp.
        GameObject spawned = Instantiate(PrefabManager.prefabManager.shipClass.Sloop, pos, Quaternion.identity);
        spawned.AddComponent<PlayerControl>();
        PrefabManager.prefabManager.player = spawned;
        
    }

}

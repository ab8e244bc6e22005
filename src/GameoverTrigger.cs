/*
 * Calls SetGameOver on MarbleGameManager.SP whenever anything enters this trigger.
 */
using UnityEngine;

public class GameoverTrigger : MonoBehaviour
{
    void OnTriggerEnter()
    {
        MarbleGameManager.SP.SetGameOver();
        
    }
}

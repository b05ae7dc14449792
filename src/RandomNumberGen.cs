using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dice: four two-sided dice, so a roll of 0 to 4. It rolls each time its object is set active,
/// so the AI, which activates it and reads result in the same call, and the black piece it then
/// enables both move by the same roll.
/// </summary>
public class RandomNumberGen : MonoBehaviour
{
    public GameObject self;
    public GameObject numText;
    /// <summary>
    /// The last roll, read by both colours' movement scripts and the AI.
    /// </summary>
    public uint result;

    void OnEnable()
    {
        result = 0;
        //each of the four dice counts 0 or 1
        for (int die = 0; die < 4; die++)
        {
            result += (uint)Random.Range(0, 2);
        }
        numText.GetComponent<Text>().text = result.ToString();
    }

    void Update()
    {
        //switch off once the roll is shown, so that the next SetActive(true) rolls again
        self.SetActive(false);
    }
}

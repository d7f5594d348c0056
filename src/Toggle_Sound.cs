/*
 * Each call to NextCamera makes the next sound object the only active one and shows its name in
 * the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Toggle_Sound : MonoBehaviour
{
    public Text text;
    public GameObject[] Game_sonud;
    int m_CurrentActiveObject;

    void Start()
    {

    }


    public void NextCamera()
    {
        // Wraps to 0 past the end; with three objects, index 2 goes to 0.
        int nextactiveobject = m_CurrentActiveObject + 1 >= Game_sonud.Length ? 0 : m_CurrentActiveObject + 1;

        for (int i = 0; i < Game_sonud.Length; i++)
            Game_sonud[i].SetActive(i == nextactiveobject);

        m_CurrentActiveObject = nextactiveobject;

        text.text = Game_sonud[m_CurrentActiveObject].name;
    }

}

/*
 * Runs two space-key minigames that share one power value, polled each frame from Update until end
 * is set. In the first, each key press adds to power, power drains while the key is up, and
 * reaching 100 ends the game. In the second, power sweeps back and forth between 0 and 100, and a
 * press counts only when the bar is in a narrow middle window. Each counted press toggles eyes and
 * reveals images in turn until the event scene is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class first_mingame_press_space : MonoBehaviour
{
    [SerializeField] float m1_power_speed = 1000f;
    [SerializeField] float m2_power_speed = 1000f;
    bool end = false;
    /// <summary>
    /// Kept at 0 to 100 and shown as power/100 on the active bar's fillAmount; both minigames use
    /// this same value.
    /// </summary>
    float power;
    
    [Header("mingame 1")]
    [SerializeField] Image m1_mainbar;
    bool is_press = false;
    
    
    [Header("mingame 2")]
    [SerializeField] Image m2_mainbar;
    [SerializeField] GameObject bar;
    [SerializeField] GameObject eyes;
    bool is_falling = false;
    int hit_count = 0;

    [Header("start")]
    [SerializeField] bool minigame_1_start;
    [SerializeField] bool minigame_2_start;

    [Header("mingame 2 event")]
    [SerializeField] GameObject img_1;
    [SerializeField] GameObject img_2;
    [SerializeField] GameObject img_3;
    [SerializeField] GameObject img_4;
    [SerializeField] GameObject img_5;
    [SerializeField] GameObject img_6;

    [SerializeField] GameObject Event_Scene_1;

    
    void Update()
    {
        // Once end is true, neither minigame runs again, so both bars stay where they stopped.
        if(end == false)
        {
            if(minigame_1_start == true)
            {
            minigame_1();
            }
            if(minigame_2_start == true)
            {
            minigame_2();
            }
        }
    }

    void minigame_1()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Power is added only on the key-down frame, so each tap's gain depends on that
            // frame's time: at 60 fps with speed 1000, a tap adds about 16.7.
            power += Time.deltaTime * m1_power_speed;
            is_press = true;
        }
        if (Input.GetKeyUp(KeyCode.Space))
        {
            is_press = false;
        }
        if(is_press == false)
        {
            // Power drains at 1/50 of the gain speed, so 20 per second at 1000; holding the key
            // stops the drain but adds nothing.
            power -= Time.deltaTime * (m1_power_speed / 50);
        }

        if(power <= 0)
        {
            power = 0;
        }

        // Power is not clamped at 100, so a final tap can overshoot it.
        if(power >= 100f)
        {
            Debug.Log("win");
            end = true;
        }

        m1_mainbar.fillAmount = power/100;
    }

    void minigame_2()
    {
        if(is_falling == false)
        {
            power += Time.deltaTime * m2_power_speed;
        }
        // At speed 1000, one sweep from 0 to 100 takes about 0.1 seconds.
        if(is_falling == true)
        {
            power -= Time.deltaTime * m2_power_speed;
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {
            // The window is power 46.4 to 53.6. It is tested against fillAmount from the previous
            // frame, because the bar is updated only at the end of the method.
            if(m2_mainbar.fillAmount >= 0.464 && m2_mainbar.fillAmount <= 0.536)
            {
                Debug.Log(!eyes.activeSelf);
                // Each hit toggles eyes, and only hits advance hit_count. With eyes starting
                // inactive, odd-numbered hits show them and even-numbered hits hide them and
                // reveal the next image. So img_1 comes on the 2nd hit and img_6 on the 12th, and
                // the 14th hit ends the scene. If eyes starts active, the parity flips and the
                // first hide reaches the else branch and ends at once.
                if(eyes.activeSelf == false)
                {
                eyes.SetActive(true);

                }
                else
                { 
                    eyes.SetActive(false);
                    if(hit_count == 1)
                    {
                    img_1.SetActive(true);

                    }
                    else if(hit_count == 3)
                    {
                        img_2.SetActive(true);

                    }
                    else if(hit_count == 5)
                    {
                        img_3.SetActive(true);

                    }
                    else if(hit_count == 7)
                    {
                        img_4.SetActive(true);

                    }
                    else if(hit_count == 9)
                    {
                        img_5.SetActive(true);

                    }
                    else if(hit_count == 11)
                    {
                        img_6.SetActive(true);

                    }
                    else
                    {
                        Event_Scene_1.SetActive(false);

                        end = true;
                    }
                }
            hit_count++;
            }
        }

        if(power <= 0)
        {
            is_falling = false;
        }

        if(power >= 100f)
        {
            is_falling = true;

        }

        m2_mainbar.fillAmount = power/100;

    }
}

/*
 * Turns on the car picked on the selection screen, reading SelectedCar in Awake so the car is
 * active before other scripts start.
 */
using UnityEngine;

public class invokeCar : MonoBehaviour {

	public GameObject car1;

	public GameObject car2;

	public GameObject car3;

    public GameObject car4;

    public GameObject car5;

    public int activeCar;


    void Awake()
	{
       // SelectedCar 0 to 4 maps to car1 to car5 and activeCar 1 to 5. A missing key reads as 0
       // and gives car1, and any other value activates no car.
       if (PlayerPrefs.GetInt("SelectedCar") == 0)
        {
            car1.SetActive(true);
            activeCar = 1;
        }
       else if(PlayerPrefs.GetInt("SelectedCar") == 1)
        {
            car2.SetActive(true);
            activeCar = 2;
        }
        
        else if(PlayerPrefs.GetInt("SelectedCar") == 2)
        {
            car3.SetActive(true);
            activeCar = 3;
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3)
        {
            car4.SetActive(true);
            activeCar = 4;
        }

        else if (PlayerPrefs.GetInt("SelectedCar") == 4)
        {
            car5.SetActive(true);
            activeCar = 5;
        }

    }

    

	// Use this for initialization
	void Start () {
		
			}

    
}

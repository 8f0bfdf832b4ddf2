/*
 * Builds the level once in Start by placing rows of steps, walls, jugs and rings along the x axis,
 * then spawns a short-lived flash every 20 frames.
 */
using System;
using UnityEngine;

public class PlaneController : MonoBehaviour
{
    public GameObject Steps;
    public GameObject Wall;
    public GameObject Jug;
    public GameObject Ring;
    public GameObject Flash;
    int i;
    int listJug = 9;
    int listRing = 30;
    float distWall = -64.2f;
    float distSteps = -61.37f;   
    int distJug = -5;
    int distRing;
    float contador;

    // Start is called before the first frame update
    void Start()
    {
        
        // 28 steps 9.97 apart from x -61.37 end near 207.82; the 63 walls below, 4.39 apart from
        // -64.2, end near 207.98, so both rows span the same stretch.
        for(i = 1; i <= 28; i++)
        {
            Instantiate(Steps,new Vector3(distSteps,4.8f,25.47f),Quaternion.identity);
            distSteps += 9.97f;
        }
        for(i = 1; i <= 63; i++)
        {
            Instantiate(Wall,new Vector3(distWall,1.48f,21.93f),Quaternion.identity);
            distWall += 4.39f;
        }
        for(i = 1; i <= listJug; i++)
        {
            Instantiate(Jug,new Vector3(distJug,1,0),Quaternion.identity);
            distJug +=25;
        }
        for(i = 1; i <= listRing; i++)
        {
            // distRing starts at its default 0, so rings sit at x 0, 25, up to 725.
            Instantiate(Ring,new Vector3(distRing,3,0),Quaternion.identity);
            distRing +=25;
        }
        Instantiate(Wall,new Vector3(-64.2f,1.48f,21.93f),Quaternion.identity); 
    }

    // Update is called once per frame
    void Update()
    {
        // contador only ever holds whole numbers, so the float equality test hits 20 exactly.
        contador++;
        if(contador == 20)
        {
            GameObject Flasher = Instantiate(Flash, new Vector3(UnityEngine.Random.Range(-64f,211f), UnityEngine.Random.Range(2.5f,9f), 23), Quaternion.identity);
            Destroy(Flasher, 0.1f);
            contador = 0;
        }
       
    }
}

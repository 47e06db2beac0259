/*
 * Keeps one persistent object holding the best score and the run flags that the scene scripts
 * share. Other scripts find it by the BD tag and set or read inicia, destruye, elimina and
 * seSupero. cargar reads the score from a JSON file in the persistent data folder at Start, and
 * guardar writes maximaPuntuacion back to that file.
 */
using UnityEngine;
public class BDRunInTheForest : MonoBehaviour
{
    public bool inicia;
    public bool destruye;
    public bool elimina;
    public bool seSupero;
    public int maximaPuntuacion;
    string rutaArchivo;

    void Awake()
    {
        DontDestroyOnLoad(this);
        // DontDestroyOnLoad runs first, so a copy made when the scene reloads finds the earlier
        // instance and destroys itself.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        destruye = false;
        inicia = false;
        cargar();
    }

    public void cargar()
    {
        if (System.IO.File.Exists(Application.persistentDataPath + "/BDRunInTheForest.gd"))
        {
            BaseDatos data = null;
            try
            {
                data = JsonUtility.FromJson<BaseDatos>(System.IO.File.ReadAllText(Application.persistentDataPath + "/BDRunInTheForest.gd"));
            }
            catch (System.ArgumentException)
            {
            }
            // If JsonUtility rejects the text, data stays null and the score falls back to 0, the
            // same as when no file exists.
            maximaPuntuacion = data != null ? data.puntos : 0;
            Debug.Log("Se Cargaron los datos");
        }
        else
        {
            maximaPuntuacion = 0;
            Debug.Log("Se Cargaron los datos por default");
        }
    }

    public void guardar()
    {
        BaseDatos data = new BaseDatos();
        data.puntos = maximaPuntuacion;
        System.IO.File.WriteAllText(Application.persistentDataPath + "/BDRunInTheForest.gd", JsonUtility.ToJson(data));
        Debug.Log("Se Guardaron los datos");
    }
}

[System.Serializable]
public class BaseDatos
{
    public int puntos;
}

// Stands in for MPlug's FlashScene: a splash that loads the next scene after its delay (scaled time).
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MPlug
{
    public class FlashScene : MonoBehaviour
    {
        [SerializeField] string m_NextScene;
        [SerializeField] float m_Delay;

        protected virtual void Start()
        {
            StartCoroutine(LoadNextScene());
        }

        private IEnumerator LoadNextScene()
        {
            yield return new WaitForSeconds(m_Delay);
            SceneManager.LoadScene(m_NextScene);
        }
    }
}

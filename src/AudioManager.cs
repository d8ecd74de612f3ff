using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    public Slider slider;

    // Start is called before the first frame update
    void Start()
    {
        //监听
        slider.onValueChanged.AddListener(Slider音量);

        //初始声音
        slider.value = 0.05f;
    }

    //音量调节
    void Slider音量(float value)
    {
        // Only sources already in listAudio are changed. Sources added later keep their own volume
        // until the slider moves again.
        for (int i = 0; i < listAudio.Count; i++)
        {
            listAudio[i].volume = value;
        }
    }

    //每个脚本中生成的特效，都添加到列表中，这样调节声音的时候才受影响
    public List<AudioSource> listAudio = new List<AudioSource>();
}

/*
 * Drives a UISlider toward a target in one of two ways: InitValue fills it from zero, and
 * LerpValue moves it from its current value. Update advances both each frame on unscaled time, so
 * they keep moving while Time.timeScale is 0. Both modes share tweenTime as the interpolation
 * factor, and a waiting LerpValue coroutine ends once Update or EndLerp clears the lerp flag.
 */
using System;
using UnityEngine;
using System.Collections;

public class MenuSliderBarControl : SparkBehaviour
{
    public enum NotifyTextType
    {
        None,
        ValueByBase,
        ValuePrecent
    }

    public GameObject notifiyObj;

    private float _targetSliderValue;
    public UISlider _slider;

    private Boolean tweenValue;
    private float tweenTime = 0f;

    private UILabel itemLabel;

    private float _toValue;
    private float _fromValue;
    private Boolean lerpValue;
    private float _baseValue;
    private NotifyTextType _type;
    private float _lerpRate=1.0f;

    public void InitValue(int value, int maxValue, string text, bool tween)
    {
       
        itemLabel = notifiyObj.GetComponent<UILabel>();
        itemLabel.text = text;
        // Value is clamped to 0..maxValue before division: value 150 with max 100 gives 1, and
        // value 30 gives 0.3; a maxValue of 0 gives NaN.
        int tempValue = (value < 0 ? 0 : (value > maxValue ? maxValue : value));
        _targetSliderValue = (float)tempValue / maxValue;

        if (_slider == null)
        {
            _slider = this.GetComponent<UISlider>();
        }

        tweenValue = tween;
        if (tween)
        {
            tweenTime = 0;
        }
        else
        {
            _slider.value = _targetSliderValue;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (tweenValue)
        {
            tweenTime += Time.unscaledDeltaTime;
            // Always starts from 0 and takes about one unscaled second, since Lerp clamps
            // tweenTime at 1 and the target is then reached exactly.
            _slider.value = Mathf.Lerp(0f, _targetSliderValue, tweenTime);
            if (_slider.value >= _targetSliderValue) tweenValue = false;
        }

        if (lerpValue)
        {
            tweenTime += _lerpRate * Time.unscaledDeltaTime;
            if (_fromValue > _toValue)
            {
                // Lerping in 1-x space gives the same value as a direct lerp; at lerpRate 2 the
                // move finishes in half a second.
                float tempValue = Mathf.Lerp(1-_fromValue, 1- _toValue, tweenTime);
                _slider.value = 1- tempValue;
                if (_slider.value <= _toValue) lerpValue = false;
            }
            else
            {
                float tempValue = Mathf.Lerp(_fromValue, _toValue, tweenTime);
                _slider.value = tempValue;
                if (_slider.value >= _toValue) lerpValue = false;
            }
            if (_type == NotifyTextType.ValueByBase)
            {
                // A slider value of 0.5 with base 200 shows "100/200".
                itemLabel.text = ((int)(_slider.value * _baseValue)).ToString() + "/" + _baseValue.ToString();
            }
            
        }
    }

    public IEnumerator LerpValue(float toValue, float baseValue, NotifyTextType type, float lerpRate)
    {
        _toValue = toValue;
        _fromValue = _slider.value;
        _baseValue = baseValue;
        _lerpRate = lerpRate;
        _type = type;
        tweenTime = 0;
        lerpValue = true;
        if (type != NotifyTextType.None)
        {
            itemLabel = notifiyObj.GetComponent<UILabel>();
        }
            

        while (lerpValue)
        {
            yield return null;
        }
        
    }

    public void EndLerp()
    {
        lerpValue = false;
    }
}

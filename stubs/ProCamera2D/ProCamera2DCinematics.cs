// Stand-in for ProCamera2D's cinematics extension: moves the camera object to each target in turn, then back.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2DCinematics : MonoBehaviour
    {
        public List<CinematicTarget> CinematicTargets = new List<CinematicTarget>();
        public float EndDuration = 1f;
        public bool UseLetterbox = true;

        bool _isPlaying;
        IEnumerator _routine;
        Vector3 _startPosition;

        public bool IsPlaying { get { return _isPlaying; } }

        public void AddCinematicTarget(Transform targetTransform, float easeInDuration, float holdDuration, float zoom,
            EaseType easeType, string sendMessageName, string sendMessageParam)
        {
            CinematicTargets.Add(new CinematicTarget
            {
                TargetTransform = targetTransform, EaseInDuration = easeInDuration, HoldDuration = holdDuration,
                Zoom = zoom, EaseType = easeType, SendMessageName = sendMessageName, SendMessageParam = sendMessageParam
            });
        }

        public void Play()
        {
            if (_isPlaying) return;
            _isPlaying = true;
            _startPosition = transform.position;
            StartCoroutine(_routine = PlayRoutine());
        }

        public void Stop()
        {
            if (!_isPlaying) return;
            if (_routine != null) StopCoroutine(_routine);
            StartCoroutine(_routine = EndRoutine());
        }

        IEnumerator PlayRoutine()
        {
            for (int i = 0; i < CinematicTargets.Count; i++)
            {
                var target = CinematicTargets[i];
                if (target.TargetTransform == null) continue;
                Vector3 to = target.TargetTransform.position;
                to.z = transform.position.z;
                // Zoom and UseLetterbox are stored but never used here, so the camera only moves;
                // the ProCamera2D extension also zooms the camera and shows letterbox bars.
                yield return Move(transform.position, to, target.EaseInDuration, target.EaseType);
                if (!string.IsNullOrEmpty(target.SendMessageName))
                    target.TargetTransform.gameObject.SendMessage(target.SendMessageName, target.SendMessageParam, SendMessageOptions.DontRequireReceiver);
                yield return new WaitForSeconds(target.HoldDuration);
            }
            yield return EndRoutine();
        }

        IEnumerator EndRoutine()
        {
            yield return Move(transform.position, _startPosition, EndDuration, EaseType.EaseOut);
            _isPlaying = false;
        }

        IEnumerator Move(Vector3 from, Vector3 to, float duration, EaseType ease)
        {
            for (float t = 0f; t < duration; t += Time.deltaTime)
            {
                transform.position = Vector3.Lerp(from, to, Ease(ease, t / duration));
                yield return null;
            }
            transform.position = to;
        }

        static float Ease(EaseType ease, float t)
        {
            switch (ease)
            {
                case EaseType.EaseOut: return 1f - (1f - t) * (1f - t);
                case EaseType.EaseIn: return t * t;
                case EaseType.EaseInOut: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                default: return t;
            }
        }
    }
}

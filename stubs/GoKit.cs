// Stand-in for GoKit; Go.update, its own, runs a frame in Unity's place.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GoEaseType
{
    QuintOut
}

public static class Go
{
    internal static readonly List<GoTween> tweens = new List<GoTween>();

    public static GoTween to(object target, float duration, GoTweenConfig config)
    {
        return new GoTween(target, duration, config);
    }

    public static void update(float deltaTime)
    {
        foreach (GoTween tween in tweens.ToArray())
            tween.update(deltaTime);
    }
}

public class GoTweenConfig
{
    internal readonly List<AbstractTweenProperty> tweenProperties = new List<AbstractTweenProperty>();
    internal float delay;

    public GoTweenConfig addTweenProperty(AbstractTweenProperty tweenProp)
    {
        tweenProperties.Add(tweenProp);
        return this;
    }

    /// <summary>
    /// The ease type is dropped: every property here eases with the fixed QuintOut, whereas GoKit
    /// stores the given type on the config.
    /// </summary>
    public GoTweenConfig setEaseType(GoEaseType easeType)
    {
        return this;
    }

    public GoTweenConfig setDelay(float seconds)
    {
        delay = seconds;
        return this;
    }

    public GoTweenConfig position(Vector3 endValue, bool isRelative)
    {
        return addTweenProperty(new PositionTweenProperty(endValue, isRelative));
    }

    /// <summary>
    /// Tweens the world position; GoKit's localPosition tweens Transform.localPosition, which
    /// matches here only because stub transforms have no parent.
    /// </summary>
    public GoTweenConfig localPosition(Vector3 endValue, bool isRelative)
    {
        return position(endValue, isRelative);
    }
}

public class GoTween
{
    private readonly GoTweenConfig m_config;
    private float m_elapsed;
    private bool m_started;

    public readonly object target;
    public readonly float duration;

    internal GoTween(object target, float duration, GoTweenConfig config)
    {
        this.target = target;
        this.duration = duration;
        m_config = config;
        foreach (AbstractTweenProperty tweenProp in config.tweenProperties)
            tweenProp._ownerTween = this;
        Go.tweens.Add(this);
    }

    // After the delay: prepare once, then tick up to the duration
    internal void update(float deltaTime)
    {
        m_elapsed += deltaTime;
        float time = Math.Min(m_elapsed - m_config.delay, duration);
        if (time < 0f)
            return;

        foreach (AbstractTweenProperty tweenProp in m_config.tweenProperties)
        {
            if (!m_started)
                tweenProp.prepareForUse();
            tweenProp.tick(time);
        }
        m_started = true;
        if (time == duration)
            destroy();
    }

    public void destroy()
    {
        Go.tweens.Remove(this);
    }
}

public abstract class AbstractTweenProperty
{
    protected bool _isRelative;
    protected internal GoTween _ownerTween;
    // QuintOut, the one GoEaseType: from b by c over d, at time t
    protected Func<float, float, float, float, float> _easeFunction = (t, b, c, d) => c * (1f - (float)Math.Pow(1f - t / d, 5)) + b;

    public AbstractTweenProperty(bool isRelative)
    {
        _isRelative = isRelative;
    }

    public abstract void prepareForUse();

    public abstract void tick(float totalElapsedTime);
}

// Moves a Transform
public class PositionTweenProperty : AbstractTweenProperty
{
    private Vector3 m_endValue;
    private Vector3 m_startValue;
    private Vector3 m_changeValue;

    public PositionTweenProperty(Vector3 endValue, bool isRelative) : base(isRelative)
    {
        m_endValue = endValue;
    }

    private Transform Target { get { return (Transform)_ownerTween.target; } }

    public override void prepareForUse()
    {
        m_startValue = Target.position;
        m_changeValue = _isRelative ? m_endValue : m_endValue - m_startValue;
    }

    public override void tick(float totalElapsedTime)
    {
        float duration = _ownerTween.duration;
        Target.position = new Vector3(
            _easeFunction(totalElapsedTime, m_startValue.x, m_changeValue.x, duration),
            _easeFunction(totalElapsedTime, m_startValue.y, m_changeValue.y, duration),
            _easeFunction(totalElapsedTime, m_startValue.z, m_changeValue.z, duration));
    }
}

namespace AnimationOrTween
{
	/// <summary>
	/// 方向
	/// </summary>
	public enum Direction
	{
		Reverse = -1,	// 逆向
		Toggle = 0,		// 切换
		Forward = 1,	// 正向
	}

	/// <summary>
	/// 激活模式
	/// </summary>
	public enum EnableCondition
	{
		DoNothing = 0,		// 什么也不做
		EnableThenPlay = 1, // 激活并开始播放
		IgnoreDisabledState = 2, // 忽略禁用的状态
	}

	/// <summary>
	/// 禁用模式
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1,	// 反向后禁用
		DoNotDisable = 0,			// 不禁用
		DisableAfterForward = 1,	// 正向后禁用
	}
}

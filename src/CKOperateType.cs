/*
 * Declares two operation modes: Single at 0 and Batch at 1.
 */
using System;

public enum CKOperateType
{
	Single,
	Batch
}

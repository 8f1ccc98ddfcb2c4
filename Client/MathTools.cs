/*
 * Angle conversion and normalization, bit-flag helpers on uint masks, integer arithmetic that
 * tolerates a zero divisor, direction/angle conversions against the X axis, and unpacking of a
 * uint into a Unity color. The methods are independent static functions, except that AngleToRadian
 * normalizes through AngleIn180 first and both ToColor extensions forward to UIntToColor.
 */
using UnityEngine;
using System;
using LuaInterface;

public static class MathTools
{
    public const float _PI = 3.14159f;

    /// <summary>
    /// Normalizing first keeps the result within [-pi, pi]: 270 becomes -90, then about -1.5708.
    /// </summary>
    public static float AngleToRadian(float angle)
    {
        return AngleIn180(angle) / 180f * MathTools._PI;
    }

    public static float RadianToAngle(float radian)
    {
        // The remainder over 2 pi keeps results in (-360, 360): 4 radians gives about 229.2.
        return radian % (2f * MathTools._PI) / MathTools._PI * 180f;
    }

    /// <summary>
    /// C# % keeps the sign of the dividend, so the remainder lies in (-360, 360) and one shift of
    /// 360 brings it into [-180, 180]; 540 gives 180 and -190 gives 170.
    /// </summary>
    public static float AngleIn180(float angle)
    {
        angle = angle % 360f;
        if (angle > 180f)
        {
            angle -= 360;
        }
        else if (angle < -180f)
        {
            angle += 360;
        }
        return angle;
    }

    #region bits

    /// <summary>
    /// Each index ORs in one bit: {0, 3} gives 9, a repeated index changes nothing, and an empty
    /// array gives 0.
    /// </summary>
    public static uint make_bits(int[] idxs)
    {
        uint bits = 0;
        for (int index = 0; index < idxs.Length; ++index)
        {
            bits = set_bit(bits, idxs[index]);
        }
        return bits;
    }

    /// <summary>
    /// C# masks a uint shift count to its low five bits, so idx 32 acts like 0 and only 0..31
    /// address distinct bits.
    /// </summary>
    public static uint set_bit(uint data, int idx)
    {
        return data | (((uint)1) << idx);
    }

    public static uint set_bits(uint data, uint bits)
    {
        return data | bits;
    }

    public static uint clr_bit(uint data, int idx)
    {
        return data & (~(((uint)1) << idx));
    }

    public static uint clr_bits(uint data, uint bits)
    {
        return data & ~bits;
    }

    public static bool has_bit(uint data, int idx)
    {
        return !(0 == (data & (((uint)1) << idx)));
    }

    /// <summary>
    /// Returns the overlapping bits rather than a bool; nonzero means at least one of bits is set
    /// in data.
    /// </summary>
    public static uint has_bits(uint data, uint bits)
    {
        return data & bits;
    }

	public static int int_sum(int data0, int data1)
	{
		return data0 + data1;
	}

	public static int int_sub(int data0, int data1)
	{
		return data0 - data1;
	}

	public static int int_mul(int data0, int data1)
	{
		return data0 * data1;
	}

	/// <summary>
	/// A zero divisor yields 0 instead of throwing DivideByZeroException.
	/// </summary>
	public static int int_div(int data0, int data1)
	{
		if(data1 == 0)
		{
			return 0;
		}
		return data0 / data1;
	}

	/// <summary>
	/// A zero divisor returns data0 unchanged instead of throwing.
	/// </summary>
	public static int int_mod(int data0, int data1)
	{
		if(data1 == 0)
		{
			return data0;
		}
		return data0 % data1;
	}

	public static string int_string(int data)
	{
		return data.ToString();
	}

    #endregion


    //依据(x,y)值计算与X轴正向的角度(-180~180)
    public static float Vector2AngleWithXAxis(float x, float y)
    {
        Vector3 xFrom = new Vector3(1, 0, 0);
        Vector3 xTo = new Vector3(x, y, 0);
        // Vector3.Angle is unsigned (0..180), so the sign comes from y: (0, -1) gives -90 and (-1,
        // 0) gives 180.
        float rtAngle = Mathf.Abs(Vector3.Angle(xFrom, xTo));
        if (y < 0)
            rtAngle = -rtAngle;

        return rtAngle;
    }

    //依据角度获取其对应XY轴标准化向量
    public static Vector2 Angle2Vector2WithXAxis(float fAngle)
    {
        return new Vector2(Mathf.Cos(fAngle * Mathf.PI / 180.0f), Mathf.Sin(fAngle * Mathf.PI / 180.0f));
    }

    //依据角度获取其对应XZ轴标准化向量
    public static Vector3 Angle2Vector3WithXAxis(float fAngle)
    {
        // The sine goes into z rather than y: 90 gives about (0, 0, 1).
        return new Vector3(Mathf.Cos(fAngle * Mathf.PI / 180.0f), 0.0f, Mathf.Sin(fAngle * Mathf.PI / 180.0f));
    }

    public static Color UIntToColor(uint v)
    {
        // On a little-endian platform bytes[3] is the high byte, so 0xRRGGBBAA maps to r, g, b, a;
        // 0xFF0000FF is opaque red.
        var bits = System.BitConverter.GetBytes(v);
        return new Color32(bits[3], bits[2], bits[1], bits[0]);
    }

    [LuaInterface.NoToLuaAttribute]
    public static Color ToColor(this uint v)
    {
        return UIntToColor(v);
    }
    
    /// <summary>
    /// The int is reinterpreted bit for bit, so -1 becomes 0xFFFFFFFF, opaque white.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public static Color ToColor(this int v)
    {
        return UIntToColor((uint)v);
    }
}

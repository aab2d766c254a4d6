/*
 * Tests whether Samus's radius box overlaps the mama turtle's damage box. The damage box is its
 * radius box widened by 8 units on each side and narrowed by 4 at the top and bottom.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal static partial class MamaTurtleDamageBox
{
    internal static bool Touches(RoomEnemyPlace mama, SamusState samus)
    {
        int left = mama.Position.X.Whole - mama.Radius.X - 8;
        int right = mama.Position.X.Whole + mama.Radius.X + 8;
        int top = mama.Position.Y.Whole - mama.Radius.Y + 4;
        int bottom = mama.Position.Y.Whole + mama.Radius.Y - 4;
        int samusLeft = samus.Position.X.Whole - samus.Kinematics.Radius.X;
        int samusRight = samus.Position.X.Whole + samus.Kinematics.Radius.X;
        int samusTop = samus.Position.Y.Whole - samus.Kinematics.Radius.Y;
        int samusBottom = samus.Position.Y.Whole + samus.Kinematics.Radius.Y;
        // Only the bottom test is strict and gives up a unit: with bottom 100, Samus's top at 98
        // overlaps but at 99 misses. The other edges count touching as overlap.
        return samusLeft <= right && samusRight >= left && samusTop + 1 < bottom && samusBottom >= top;
    }
}

/*
 * Contract that derives the next Bates number from a given one, both as strings.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IBatesNumberIncrementer
    {
        String Increment(String batesNumber);
    }
}

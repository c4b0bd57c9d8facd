/*
 * Defines four training focus values as an enum nested in an otherwise empty class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StaffDataCardTrainingFocus
{
    public enum TrainingFocus
    {
        Attacking,
        Defending,
        Possession,
        Finishing
    }

}

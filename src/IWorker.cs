/*
 * Declares an object that does its work when given the current time.
 */
using UnityEngine;

public interface IWorker
{
    void Work(float currentTime);
}

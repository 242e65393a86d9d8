/*
 * Interface exposing an animal's found flag, name and information text.
 */
using System.Dynamic;
using UnityEngine;
using UnityEngine.UIElements;


public interface AnimalInformation
{
    void setFound(bool found);

    bool isFound();

    string getName();
    string getAnimalInformation();
}

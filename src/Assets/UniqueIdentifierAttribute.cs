using System;

//Marks the field that holds the object's unique id
public class UniqueIdentifierAttribute : Attribute {
}

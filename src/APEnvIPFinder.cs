/*
 * Declares APEnvIPFinder, a class with no fields, methods or state.
 */
using UnityEngine;

public class APEnvIPFinder
{
}

/*
 * Splits a text asset into lines at CRLF or LF and keeps the empty lines.
 */
using System;
using UnityEngine;

public class TextAssetReader
{
    public static string[] Read(TextAsset asset)
    {
        return asset.text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
    }
}

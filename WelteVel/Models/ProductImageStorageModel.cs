/*
 * Holds a category id, one image string and a dictionary of further image strings, initialised
 * empty.
 */
using System.Collections.Generic;

namespace WelteVel.Models;

public class ProductImageStorageModel
{
    public int ProductCategoryId { get; set; }
    public string ImageData { get; set; }
    public Dictionary<int, string> ChildProductImageData { get; set; } = new Dictionary<int, string>();
} 

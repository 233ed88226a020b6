public enum Direction { X, Y, Z }

public delegate void DisplaySystemFunction();
